using UnityEngine;

[System.Serializable]
public class LoadSettings : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
		
		// Scene 32 is settings.
		Application.LoadLevel(32);
		
		
	}
}
