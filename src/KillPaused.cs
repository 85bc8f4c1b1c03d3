/*
 * Resumes play at half speed on tap, removes the grey overlay, restores the small pause button and
 * destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class KillPaused : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
				
		Time.timeScale = 0.5f;
		Object.Destroy(GameObject.Find("Greyed(Clone)"));
		UnityEngine.GameObject.Instantiate( Resources.Load( "Sprites/SmallPause", typeof( GameObject ) ));
Object.Destroy(gameObject);
		
	}
}
