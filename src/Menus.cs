/*
 * On tap, zeroes score and cucumber flag, restores eight lives, then loads scene 1.
 */
using UnityEngine;



[System.Serializable]
public class Menus : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void OnMouseDown ()
	{
		TimedGameController.scoreinplay=0;
			InfinateController.lives=8;
			TimedGameController.cucumber=0;
	Application.LoadLevel(1);
		
	}
}
