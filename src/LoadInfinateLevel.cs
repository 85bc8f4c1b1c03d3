/*
 * On tap, zeroes score and cucumber flag, sets eight lives, then loads scene 29.
 */
using UnityEngine;



[System.Serializable]
public class LoadInfinateLevel : MonoBehaviour
{
	
	// Use this for initialization

	public virtual void OnMouseDown ()
	{
TimedGameController.scoreinplay=0;
			InfinateController.lives=8;
			TimedGameController.cucumber=0;
			
			
		Application.LoadLevel(29);
	}
}
