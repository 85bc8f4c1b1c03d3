/*
 * Pops on the third press, adding a point and a splat. If it is still unpopped after one second,
 * it costs a life and vanishes.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class WhiteheadLife : MonoBehaviour
{
	public int clicked;
	
	public int reset;
	
	//health bonus -1

	public virtual void Awake ()
	{
		StartCoroutine(Lifespan());
	}

	public virtual IEnumerator Lifespan ()
	{
		// Popping destroys the object, which ends this coroutine before the lives decrement.
		yield return new WaitForSeconds(1);
		
			InfinateController.lives--;
		
		
		Object.Destroy(gameObject);

	}
	
	
	public virtual void OnMouseDown ()
	{
		if(clicked==0 && reset==0)
		{
			clicked=1;
			
			
		}
		
		if(clicked==0 && reset==1)
			
		{
			clicked=1;
			
		}
		
		if(clicked==0 && reset==2)
		{
			GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Splat", typeof( GameObject ) ), gameObject.transform.position, Quaternion.identity );
			
			
			TimedGameController.scoreinplay=TimedGameController.scoreinplay+1;
			clicked=1;
			Object.Destroy(gameObject);
			
			
		}

	}
	
	public virtual void OnMouseUp (){
		
		// Each release moves reset from 0 to 1 to 2 and clears clicked, so the second test cannot
		// also fire in the same call.
		if(reset==0 && clicked==1)
		{
			reset=1;
			clicked=0;
		}
		
		if(reset==1 && clicked==1)
		{
			reset=2;
			clicked=0;
		}

	}
}
