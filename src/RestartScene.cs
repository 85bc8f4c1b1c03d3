/*
 * Reloads the current scene on tap, first resetting score, eight lives, the cucumber flag and
 * canceled.
 */
using UnityEngine;

[System.Serializable]
public class RestartScene : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  OnMouseDown (){
		
				TimedGameController.scoreinplay=0;
			InfinateController.lives=8;
			TimedGameController.cucumber=0;
		InfinateController.canceled=0;
			Application.LoadLevel(Application.loadedLevel);
		
		
	}
}
