/*
 * At load, increments the shared level counter and saves it as LevelsOpen whenever it reaches or
 * passes the stored value.
 */
using UnityEngine;

[System.Serializable]
public class SaveProgress : MonoBehaviour {
	
	public int levelsopen;

	
	
	public virtual void  Awake (){
		
		levelsopen=PlayerPrefs.GetInt("LevelsOpen");
		
		TimedGameController.levelinplay++;
		if(levelsopen <= TimedGameController.levelinplay)
			PlayerPrefs.SetInt("LevelsOpen", TimedGameController.levelinplay);
		
		
	}
}
