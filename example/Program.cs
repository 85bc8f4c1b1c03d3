// The start: does Unity's part for the game's scripts and no more. It builds the prefabs and the
// scenes that the scripts look for, runs frames and hands in typed taps and keys:
// load N, wait SECONDS, tap NAME, key NAME.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	static readonly Type[] buttons = { typeof(BackSelect1), typeof(Forwardselect), typeof(Loadrules), typeof(LoadSettings), typeof(MenusInfinate), typeof(Menus), typeof(LoadInfinateLevel), typeof(RestartScene) };

	public static void Main (){
		Setup();
		Console.WriteLine(Report());
		for (string line; (line = Console.ReadLine()) != null; )
			Console.WriteLine(Do(line) ?? Report());
	}

	/// <summary>
	/// Fills the prefabs, registers the scene builder and opens scene 0.
	/// </summary>
	public static void Setup (){
		Resources.prefabs.Clear();
		Prefab("Sprites/Whitehead").AddComponent<WhiteheadLife>();
		Prefab("Sprites/SmallPause").AddComponent<smallpause>();
		Prefab("Sprites/Paused").AddComponent<KillPaused>();
		Prefab("Sprites/Passedmessage").AddComponent<SaveProgress>();
		var levelNumber = Prefab("Sprites/LevelNumberTEXT");
		levelNumber.AddComponent<Number>().number = levelNumber.AddComponent<tk2dTextMesh>();
		Prefab("Sprites/Nextbutton").AddComponent<NextlevelButt>();
		Prefab("Sprites/Menubutton").AddComponent<Menus>();
		Prefab("Sprites/Restartbutton").AddComponent<RestartScene>();
		Host.Builder = Build;
		Do("load 0");
	}

	static GameObject Prefab (string path){
		return (GameObject)Resources.Load(path, typeof(GameObject));
	}

	static GameObject Add (string name, float x, float y){
		var added = new GameObject(name);
		added.transform.position = new Vector3(x, y, 0);
		Host.Scene.Add(added);
		return added;
	}

	/// <summary>
	/// Scenes 2 to 26 are levels 1 to 25; every other scene holds the menu buttons.
	/// </summary>
	static void Build (int scene){
		if (scene < 2 || scene > 26){
			foreach (var button in buttons)
				Add(button.Name, 0, 0).AddComponent(button);
			return;
		}
		var face = Add("Face", 0, 0);
		var controller = face.AddComponent<TimedGameController>();
		controller.targetscoregui = face.AddComponent<tk2dTextMesh>();
		controller.scoreinplaygui = face.AddComponent<tk2dTextMesh>();
		controller.timergui = face.AddComponent<tk2dTextMesh>();
		string[] kinds = { "PimpleSpawn", "BlackSpawn", "WhiteSpawn", "CucumberSpawn" };
		int[] counts = { 12, 12, 6, 5 };
		for (int kind = 0; kind < kinds.Length; kind++)
			for (int i = 1; i <= counts[kind]; i++)
				Add(kinds[kind] + i, i, kind + 1);
		Add("SmallPause", 0, -1).AddComponent<smallpause>();
		Add("Ads", 0, -2).AddComponent<Applovin>();
	}

	/// <summary>
	/// Follows one typed line; gives what it can't follow, or null once done.
	/// </summary>
	public static string Do (string line){
		var words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		int scene;
		float seconds;
		KeyCode key;
		var target = GameObject.Find(argument);
		if (words[0] == "load" && int.TryParse(argument, out scene) && scene >= 0 && scene <= 32){
			Application.LoadLevel(scene);
			Host.Step();
			return null;
		}
		if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)){
			for (int frame = (int)Math.Round(seconds / Host.Frame); frame > 0; frame--)
				Host.Step();
			return null;
		}
		if (words[0] == "tap" && target != null){
			Host.Tap(target);
			return null;
		}
		if (words[0] == "key" && Enum.TryParse(argument, out key)){
			Host.Key(key);
			return null;
		}
		return "can't follow '" + line + "': no such scene, object, key or command; skipped";
	}

	public static string Report (){
		var texts = Host.Scene.SelectMany(o => o.components).OfType<tk2dTextMesh>().Where(t => t.shown != null).Select(t => t.shown);
		var names = Host.Scene.Where(o => !o.name.Contains("Spawn")).GroupBy(o => o.name).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
		return "scene " + Application.loadedLevel + ", time scale " + Time.timeScale + ", score " + TimedGameController.scoreinplay
			+ ", lives " + InfinateController.lives + ", LevelsOpen " + PlayerPrefs.GetInt("LevelsOpen")
			+ "\n  texts: " + string.Join(" | ", texts) + "\n  objects: " + string.Join(", ", names);
	}
}
