using UnityEngine;

[System.Serializable]
public class Forwardselect : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
		
		// Scene 30 holds the next page of level select.
		Application.LoadLevel(30);
		
		
	}
}
