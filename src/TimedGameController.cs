/*
 * Runs one timed level. Start collects spawn markers by scene object name and loads prefabs, then
 * whatlevel turns the scene index into a level and starts that level's repeating spawn and clock
 * timers. Each spawn method drops its prefab at a random marker of its own kind, while ClockDown
 * counts the clock down every half second. Update redraws score, target and time every frame. When
 * the clock reaches zero or the shared cucumber flag is set, it cancels every timer and shows one
 * end screen, latched by finished.
 */
using UnityEngine;
using System;


[System.Serializable]
public class TimedGameController : MonoBehaviour
{
	//levels
	public int levelnumber = 1;
	/// <summary>
	/// Static, so it survives scene loads: whatlevel sets it to the current level and SaveProgress
	/// increments it to record the next one as open.
	/// </summary>
	public static int levelinplay = 1;
	/// <summary>
	/// Static tally that pimple scripts add to, such as WhiteheadLife adding one per pop. whatlevel
	/// zeroes it at level start, and the menu, restart and next buttons zero it before loading.
	/// </summary>
	public static int scoreinplay;
	// targetscore
	public int targetscore = 14;
	//clock
	public int clock = 30;
	/// <summary>
	/// Set to 1 when an end screen appears, so Update builds that screen once instead of every
	/// frame.
	/// </summary>
	public int finished; //have you finished
	/// <summary>
	/// Set to 1 elsewhere to end the round; static, so the menu and restart buttons and the back
	/// key must zero it before the next scene.
	/// </summary>
	public static int cucumber;
	//gui
	public tk2dTextMesh targetscoregui;
	/// <summary>
	/// These text meshes, with targetscoregui above, must be assigned in the Inspector, since
	/// Update writes to all of them every frame.
	/// </summary>
	public tk2dTextMesh scoreinplaygui;
	public tk2dTextMesh timergui;
	//spawn places
	public GameObject[]  spawnLocations;
	/// <summary>
	/// Like spawnLocations, each location array is public yet rebuilt in Start from scene object
	/// names, so anything set in the Inspector is replaced.
	/// </summary>
	public GameObject[]  blackLocations;
	public GameObject[]  whiteLocations;
	public GameObject[]  cucumberLocations;
	//pimple types
	public GameObject[]  PimpleType;
	// new spawn objects
	public GameObject newspawn ;
	public GameObject newpimple ;
	
	
	
	//hide ad
	
	public virtual void Start ()
	{
		AppLovin.HideAd();
		//Filling our invisible halos
		spawnLocations		=	new GameObject[12];
		// Every named marker must exist. Find returns null for a missing name, and a spawn method
		// that later draws that slot would fail reading its position.
		spawnLocations[0]	=	GameObject.Find("PimpleSpawn1");
		spawnLocations[1]	= 	GameObject.Find("PimpleSpawn2");
		spawnLocations[2]	= 	GameObject.Find("PimpleSpawn3");
		spawnLocations[3]	= 	GameObject.Find("PimpleSpawn4");
		spawnLocations[4]	= 	GameObject.Find("PimpleSpawn5");
		spawnLocations[5]	= 	GameObject.Find("PimpleSpawn6");
		spawnLocations[6]	= 	GameObject.Find("PimpleSpawn7");
		spawnLocations[7]	= 	GameObject.Find("PimpleSpawn8");
		spawnLocations[8]	= 	GameObject.Find("PimpleSpawn9");
		spawnLocations[9]	= 	GameObject.Find("PimpleSpawn10");
		spawnLocations[10]	= 	GameObject.Find("PimpleSpawn11");
		spawnLocations[11]	= 	GameObject.Find("PimpleSpawn12");
		
		blackLocations		=	new GameObject[12];
		blackLocations[0]	=	GameObject.Find("BlackSpawn1");
		blackLocations[1]	=	GameObject.Find("BlackSpawn2");
		blackLocations[2]	=	GameObject.Find("BlackSpawn3");
		blackLocations[3]	=	GameObject.Find("BlackSpawn4");
		blackLocations[4]	=	GameObject.Find("BlackSpawn5");
		blackLocations[5]	=	GameObject.Find("BlackSpawn6");
		blackLocations[6]	=	GameObject.Find("BlackSpawn7");
		blackLocations[7]	=	GameObject.Find("BlackSpawn8");
		blackLocations[8]	=	GameObject.Find("BlackSpawn9");
		blackLocations[9]	=	GameObject.Find("BlackSpawn10");
		blackLocations[10]	=	GameObject.Find("BlackSpawn11");
		blackLocations[11]	=	GameObject.Find("BlackSpawn12");
		
		// Six whitehead and, below, five cucumber markers; each array's length sets the random
		// range its spawn method draws from.
		whiteLocations		=	new GameObject[6];
		whiteLocations[0]	=	GameObject.Find("WhiteSpawn1");
		whiteLocations[1]	=	GameObject.Find("WhiteSpawn2");
		whiteLocations[2]	=	GameObject.Find("WhiteSpawn3");
		whiteLocations[3]	=	GameObject.Find("WhiteSpawn4");
		whiteLocations[4]	=	GameObject.Find("WhiteSpawn5");
		whiteLocations[5]	=	GameObject.Find("WhiteSpawn6");
		
		cucumberLocations	=	new GameObject[5];
		cucumberLocations[0]	=	GameObject.Find("CucumberSpawn1");
		cucumberLocations[1]	=	GameObject.Find("CucumberSpawn2");
		cucumberLocations[2]	=	GameObject.Find("CucumberSpawn3");
		cucumberLocations[3]	=	GameObject.Find("CucumberSpawn4");
		cucumberLocations[4]	=	GameObject.Find("CucumberSpawn5");
		
		//pimple types
		PimpleType			=	new GameObject[3];
		// The spawn methods load these same prefab paths again on each call instead of reading
		// this array.
		PimpleType[0]		=	 (GameObject)Resources.Load("Sprites/Pimple", typeof(GameObject));
		PimpleType[1]		=	 (GameObject)Resources.Load("Sprites/Blackhead", typeof(GameObject));
		PimpleType[2]		=	 (GameObject)Resources.Load("Sprites/Whitehead", typeof(GameObject));
		// Called last because the spawn timers it starts fire 0.1 s later and read the marker
		// arrays filled above.
		whatlevel ();
	}

	public virtual void whatlevel ()
	{
		// Scene index minus one: scene 2 plays level 1 and scene 26 plays level 25. Any other
		// scene matches no branch, so no timer starts and the clock never moves.
		levelnumber=Application.loadedLevel-1;
		
//==============================================================//
//PROGRESSION OF EASIER TO HARDER FROM ONE TYPE OF HEAD TO 3	//
	
		if(levelnumber==1){
			// Each branch sets the level, its target and a zero score, then starts timers with
			// InvokeRepeating(method, first delay, repeat rate), in seconds.
			levelinplay=1;
			targetscore= 13;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 1);
			// ClockDown every 0.5 s empties the default 30-tick clock in 15 s. At one pimple per
			// second that gives about 15 pimples against a target of 13.
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
		}
		
		if(levelnumber==2){
			levelinplay=2;
			targetscore= 15;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.7f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);

			
		}
		
		if(levelnumber==3){
			levelinplay=3;
			targetscore= 16;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.6f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);

		}
		
		if(levelnumber==4){
			levelinplay=4;
			targetscore= 20;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 1.0f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			// From level 4, blackheads spawn on their own timer beside the plain pimples.
			InvokeRepeating("BlackSpawn", 0.1f, 1.0f);

		}
		
		if(levelnumber==5){
			levelinplay=5;
			targetscore= 23;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.8f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 1.0f);
		}
		
		if(levelnumber==6){
			levelinplay=6;
			targetscore= 25;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.8f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.8f);
		}
		
		if(levelnumber==7){
			levelinplay=7;
			targetscore= 29;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.6f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.7f);
		}
		
		if(levelnumber==8){
			levelinplay=8;
			targetscore= 32;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.9f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 1.0f);
			InvokeRepeating("WhiteSpawn", 0.1f, 1.0f);
			// Level 8 adds whiteheads and cucumbers. Cucumbers first appear after 1 s, then every
			// 2 s, about seven per round.
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==9){
			levelinplay=9;
			targetscore= 36;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.8f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.9f);
			InvokeRepeating("WhiteSpawn", 0.1f, 1.0f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 1.9f);
		}
		
		if(levelnumber==10){
			levelinplay=10;
			targetscore= 40;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.8f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.8f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.8f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.3f);
		}
		
		if(levelnumber==11){
			levelinplay=11;
			targetscore= 42;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 1.0f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.7f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.7f);
			InvokeRepeating("Cucumberspawn" , 0.4f, 1.6f);
		}
		
		if(levelnumber==12){
			levelinplay=12;
			targetscore= 36;
			scoreinplay=0;
			// With a 9 s rate, pimples appear at 0.1 s and 9.1 s only before the 15 s clock runs
			// out.
			InvokeRepeating("SimpleSpawn", 0.1f, 9);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.6f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.6f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==13){
			levelinplay=13;
			targetscore= 37;
			scoreinplay=0;
			// Level 13 starts no SimpleSpawn, so only blackheads, whiteheads and cucumbers appear.
			// Levels 16, 17 and 18 likewise each leave out one of the three head types.
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.5f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.5f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==14){
			levelinplay=14;
			targetscore= 45;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.5f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.6f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.6f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==15){
			levelinplay=15;
			targetscore= 50;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.4f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.4f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.4f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==16){
			levelinplay=16;
			targetscore= 30;
			scoreinplay=0;
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.4f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.4f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==17){
			levelinplay=17;
			targetscore= 32;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.4f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.4f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==18){
			levelinplay=18;
			targetscore= 33;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.4f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.4f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==19){
			levelinplay=19;
			targetscore= 51;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.4f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.4f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.4f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.0f);
		}
		
		if(levelnumber==20){
			levelinplay=20;
			targetscore= 67;
			scoreinplay=0;
			// At a 0.2 s rate, each head type spawns about 75 times in the 15 s round, against a
			// target of 67.
			InvokeRepeating("SimpleSpawn", 0.1f, 0.2f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.2f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.2f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 1.4f);
		}
		
		if(levelnumber==21){
			levelinplay=21;
			targetscore= 69;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.2f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.2f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.2f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 1.4f);
		}
		
		if(levelnumber==22){
			levelinplay=22;
			targetscore= 70;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.2f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.2f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.2f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 1.0f);
		}
		
		if(levelnumber==23){
			levelinplay=23;
			targetscore= 73;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.2f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.1f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.2f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 3.0f);
		}
		
		if(levelnumber==24){
			levelinplay=24;
			targetscore= 75;
			scoreinplay=0;
			InvokeRepeating("SimpleSpawn", 0.1f, 0.1f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.2f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.2f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 2.2f);
		}
		
		if(levelnumber==25){
			levelinplay=25;
			targetscore= 80;
			scoreinplay=0;
			// Level 25 runs every head timer at 0.1 s, roughly 150 of each type per round, and
			// spawns a cucumber each second.
			InvokeRepeating("SimpleSpawn", 0.1f, 0.1f);
			InvokeRepeating("ClockDown", 0.5f, 0.5f);
			InvokeRepeating("BlackSpawn", 0.1f, 0.1f);
			InvokeRepeating("WhiteSpawn", 0.1f, 0.1f);
			InvokeRepeating("Cucumberspawn" , 1.0f, 1.0f);
		}
		
		
		
	}
	//SPAWN MINIONS
	public virtual void SimpleSpawn ()
	{
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length - 1.
		newspawn=spawnLocations[UnityEngine.Random.Range(0 , spawnLocations.Length)];
		// newspawn only holds the chosen marker; the pimple is loaded by path and placed at that
		// marker's position with no rotation.
		Instantiate(UnityEngine.Resources.Load("Sprites/Pimple", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
		
	}
	
	public virtual void BlackSpawn ()
	{
		newspawn=blackLocations[UnityEngine.Random.Range(0 , blackLocations.Length)];
		Instantiate(UnityEngine.Resources.Load("Sprites/Blackhead", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
		
	}
	
	public virtual void WhiteSpawn ()
	{
		newspawn=whiteLocations[UnityEngine.Random.Range(0 , whiteLocations.Length)];
		Instantiate(UnityEngine.Resources.Load("Sprites/Whitehead", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
		
	}
	
	public virtual void Cucumberspawn ()
	{
		newspawn=cucumberLocations[UnityEngine.Random.Range(0, cucumberLocations.Length)];
		// Cucumbers use the same pattern over five markers. Their timers start at 1 s in most
		// levels, later than the heads.
		Instantiate(UnityEngine.Resources.Load("Sprites/Cucumber", typeof(GameObject)), newspawn.transform.position, Quaternion.identity);
	}
	

	//CLOCK TICKS DOWN
	public virtual void ClockDown ()
	{
		// No lower bound is needed: once it reaches 0, Update's CancelInvoke stops this timer
		// before the next half-second tick.
		clock--;
	}

	public virtual void  Update (){
		// Escape (Android back) clears the cucumber flag and returns to scene 1.
		if (Input.GetKeyDown (KeyCode.Escape)){
			cucumber=0;
			Application.LoadLevel (1);
		}

		
		
		
		// ToString("00") pads to two digits, so 7 shows as 07 and 125 stays 125. Commit applies
		// each new text to its mesh.
		scoreinplaygui.text="Points Scored : " +scoreinplay.ToString("00");
		scoreinplaygui.Commit();
		targetscoregui.text="Target Score : " +targetscore.ToString("00");
		targetscoregui.Commit();
		timergui.text="Time : " +clock.ToString("00");
		timergui.Commit();
		
		// finished keeps this from running again on later frames while the clock stays at 0.
		if(clock==0 && finished == 0)
			
		{
			// With no arguments, CancelInvoke stops every repeating call on this component, clock
			// and spawners alike.
			CancelInvoke();
			
			// Meeting the target exactly passes: 13 of 13 on level 1 shows the passed screen with
			// Next, Menu and Restart.
			if(scoreinplay >= targetscore)
				
			{
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Passedmessage", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/LevelNumberTEXT", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Nextbutton", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Menubutton", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Restartbutton", typeof( GameObject ) ) );
				finished=1;

				
			}
			// The failed screen offers only Menu and Restart, so a missed level cannot be skipped
			// from here.
			if(scoreinplay < targetscore)
				
			{
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Failedmessage", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Menubutton", typeof( GameObject ) ) );
				GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Restartbutton", typeof( GameObject ) ) );
				finished=1;

			}

		}
		
		// Tested after the clock: if both end conditions hold in one frame, finished is already 1
		// here, and the time-up screen is the one shown.
		if(cucumber==1 && finished == 0)
			
		{
			CancelInvoke();

			

			GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Cucumbermessage", typeof( GameObject ) ) );
			
			GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Menubutton", typeof( GameObject ) ) );
			GameObject.Instantiate( UnityEngine.Resources.Load( "Sprites/Restartbutton", typeof( GameObject ) ) );
		finished=1;
			
		}
		
	}
}
