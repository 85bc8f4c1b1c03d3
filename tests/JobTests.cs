/*
 * Drives single game mechanics through typed lines and checks the resulting scene names and static
 * state: popping and missing whiteheads, pausing and resuming, ad levels, the next button, each
 * menu button and what passing a level unlocks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
	static string[] PauseObjects (){
		// Matches the scene's own SmallPause as well as the SmallPause, Greyed and Paused clones.
		return Names().Where(n => n.Contains("Pause") || n.StartsWith("Greyed")).ToArray();
	}

	[Fact]
	public void WhiteheadPopsOnTheThirdTapCycle (){
		// Scene 10 is level 9; 0.2 seconds at 0.02 a frame is 10 frames.
		Do("load 10", "wait 0.2");
		var position = GameObject.Find("Whitehead(Clone)").transform.position;
		// Each tap sends OnMouseDown and OnMouseUp to the first object of that name, then runs one
		// frame.
		Do("tap Whitehead(Clone)", "tap Whitehead(Clone)");
		Assert.Equal(0, Count("Splat(Clone)"));
		Do("tap Whitehead(Clone)");
		Assert.Equal(position, GameObject.Find("Splat(Clone)").transform.position);
		Assert.Equal(1, TimedGameController.scoreinplay);
		Assert.Equal(0, Count("Whitehead(Clone)"));
	}

	[Fact]
	public void OnlyAWhiteheadLeftAloneCostsALife (){
		// 8 is the constructor's reset value; the test expects it to hold one second after the pop
		// and drop by one after another second.
		Do("load 10", "wait 0.2", "tap Whitehead(Clone)", "tap Whitehead(Clone)", "tap Whitehead(Clone)", "wait 1");
		Assert.Equal(8, InfinateController.lives);
		Do("wait 1");
		Assert.Equal(7, InfinateController.lives);
	}

	[Fact]
	public void PauseFreezesTheClockAndSpawns (){
		Do("load 2", "wait 1", "tap SmallPause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] { "Greyed(Clone)", "Paused(Clone)" }, PauseObjects());
		var texts = Texts();
		int pimples = Count("Pimple(Clone)");
		// At time scale 0 each frame adds nothing to the simulated clock, so no coroutine or
		// invoke falls due in these 150 frames.
		Do("wait 3");
		Assert.Equal(texts, Texts());
		Assert.Equal(pimples, Count("Pimple(Clone)"));
	}

	[Fact]
	public void ResumeGivesHalfSpeedAndTheSmallPauseBack (){
		Do("load 2", "wait 1", "tap SmallPause", "tap Paused(Clone)");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(new[] { "SmallPause(Clone)" }, PauseObjects());
	}

	[Fact]
	public void OnlyAdLevelsOpenPausedWithAnInterstitial (){
		Do("load 4");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, AppLovin.interstitials);
		Assert.Equal(new[] { "Greyed(Clone)", "Paused(Clone)" }, PauseObjects());
		// Time.timeScale is static and a load leaves it alone, so scene 4's pause would carry into
		// scene 5.
		Time.timeScale = 1f;
		Do("load 5");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, AppLovin.interstitials);
		Assert.Equal(new[] { "SmallPause" }, PauseObjects());
	}

	[Fact]
	public void NextButtonAsksForAnAdThenLoadsTheNextScene (){
		EndRound(2, 13);
		InfinateController.lives = 3;
		TimedGameController.cucumber = 1;
		Do("tap Nextbutton(Clone)");
		Assert.Equal(1, AppLovin.interstitials);
		Assert.Equal(new[] { 2, 0, 8, 0 }, new[] { Application.loadedLevel, TimedGameController.scoreinplay, InfinateController.lives, TimedGameController.cucumber });
		Do("wait 0.2", "tap Nextbutton(Clone)");
		Assert.Equal(2, Application.loadedLevel);
		Do("wait 0.3", "tap Nextbutton(Clone)");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Theory]
	[InlineData("BackSelect1", 1, false)]
	[InlineData("Forwardselect", 30, false)]
	[InlineData("Loadrules", 31, false)]
	[InlineData("LoadSettings", 32, false)]
	[InlineData("MenusInfinate", 0, false)]
	[InlineData("Menus", 1, true)]
	[InlineData("LoadInfinateLevel", 29, true)]
	[InlineData("RestartScene", 28, true)]
	public void MenuButtonLoadsItsScene (string button, int scene, bool resets){
		// Scene 28 lies outside 2 to 26, so Build fills it with the eight menu buttons, each named
		// after its type.
		Do("load 28");
		TimedGameController.scoreinplay = 5;
		InfinateController.lives = 2;
		TimedGameController.cucumber = 1;
		InfinateController.canceled = 1;
		Do("tap " + button);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(resets ? new[] { 0, 8, 0 } : new[] { 5, 2, 1 }, new[] { TimedGameController.scoreinplay, InfinateController.lives, TimedGameController.cucumber });
		Assert.Equal(button == "RestartScene" ? 0 : 1, InfinateController.canceled);
	}

	[Fact]
	public void PassScreenShowsTheLevelNumber (){
		EndRound(3, 15);
		// The clone's Number points at the clone's own text mesh because Clone remaps such fields;
		// shown changes only on Commit.
		Assert.Equal("2", GameObject.Find("LevelNumberTEXT(Clone)").components.OfType<tk2dTextMesh>().Single().shown);
	}

	[Fact]
	public void PassingUnlocksTheNextLevelButNeverLowersIt (){
		// Scene 3 is level 2, and LevelsOpen starts at 0 from the constructor.
		EndRound(3, 15);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsOpen"));
		PlayerPrefs.SetInt("LevelsOpen", 10);
		EndRound(3, 15);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelsOpen"));
	}
}
