/*
 * The first press calls the interstitial display. 0.3 seconds after release, presstwice becomes 1,
 * so the next press loads the following scene. Every press resets score, lives and the cucumber
 * flag.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class NextlevelButt : MonoBehaviour
{
	public int presstwice;
	// Use this for initialization
	public virtual void  OnMouseDown (){
		TimedGameController.scoreinplay=0;
			InfinateController.lives=8;
			TimedGameController.cucumber=0;
			if(presstwice==0)
	AppLovin.ShowInterstitial();
		if(presstwice==1)
			
			Application.LoadLevel(Application.loadedLevel+1);
		
		
		
	}
	
	public virtual IEnumerator OnMouseUp ()
	{
		
		yield return new WaitForSeconds(0.3f);
		presstwice=1;
		
	}
}
