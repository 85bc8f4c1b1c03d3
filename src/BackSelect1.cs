using UnityEngine;

[System.Serializable]
public class BackSelect1 : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
		
		// Scene 1 is the level select screen.
		Application.LoadLevel(1);
		
		
	}
}
