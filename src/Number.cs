/*
 * At load, shows the scene index minus one as text on a tk2d mesh, then commits it.
 */
using UnityEngine;

[System.Serializable]
public class Number : MonoBehaviour {
	
	public int levelnumber;
	
	public  tk2dTextMesh number;
	// Use this for initialization
	public virtual void  Awake (){
		levelnumber=Application.loadedLevel-1;
		number.text=levelnumber.ToString();
		number.Commit();
		
	}
}
