using UnityEngine;

/// <summary>
/// Lives and the cancel flag, static so the buttons can reset them between scenes.
/// </summary>
[System.Serializable]
public class InfinateController : MonoBehaviour {
	
	public static int lives = 8;
	public static int canceled;
}
