using UnityEngine;

[System.Serializable]
public class MenusInfinate : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
		
		// Scene 0 is the main menu.
		Application.LoadLevel(0);
		
		
	}
}
