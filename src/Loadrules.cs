using UnityEngine;

[System.Serializable]
public class Loadrules : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
		
		// Scene 31 is the rules.
		Application.LoadLevel(31);
		
		
	}
}
