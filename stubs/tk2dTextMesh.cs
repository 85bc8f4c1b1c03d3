// Stand-in for 2D Toolkit's text mesh, which can't be had here: not 2D Toolkit. It draws nothing;
// Commit() makes the text set the one shown.
using UnityEngine;

[System.Serializable]
public class tk2dTextMesh : MonoBehaviour {
	
	public string text;
	public string shown;
	
	public virtual void  Commit (){
		shown = text;
	}
}
