/*
 * When a level scene loads, six chosen level numbers freeze time, swap the small pause button for
 * the paused overlay, and call the interstitial display.
 */
using UnityEngine;

[System.Serializable]
public class Applovin : MonoBehaviour {
	
	public int levelnumber;
	// Use this for initialization	
	
	public virtual void  Awake (){
		// Scene index minus one, so scene 4 gives level 3.
		levelnumber=Application.loadedLevel-1;
		
		if(levelnumber==3 || levelnumber==6 || levelnumber==8 || levelnumber==10 || levelnumber==12 || levelnumber==15)
		{
			Time.timeScale = 0f;
			UnityEngine.GameObject.Instantiate( Resources.Load( "Sprites/Greyed", typeof( GameObject ) ));
			UnityEngine.GameObject.Instantiate( Resources.Load( "Sprites/Paused", typeof( GameObject ) ));
			Object.Destroy(GameObject.Find("SmallPause"));
			Object.Destroy(GameObject.Find("SmallPause(Clone)"));

			AppLovin.ShowInterstitial();

				
		}
			
	}
}
