/*
 * On tap, freezes time, adds the grey overlay and paused sprite, then removes itself. KillPaused
 * later destroys that Greyed(Clone) overlay.
 */
using UnityEngine;

[System.Serializable]
public class smallpause : MonoBehaviour {
	
	public int once;
	// Use this for initialization
	public virtual void  OnMouseDown (){
		if( once == 0)
		{
			Time.timeScale = 0f;
			UnityEngine.GameObject.Instantiate( Resources.Load( "Sprites/Greyed", typeof( GameObject ) ));
			UnityEngine.GameObject.Instantiate( Resources.Load( "Sprites/Paused", typeof( GameObject ) ));
			once=1;
			Object.Destroy(gameObject);
		}
	}
}
