/*
 * Resets all static game state and reruns Game.Setup before each test, then plays level rounds
 * through typed lines: texts and spawn points, the heads each level spawns, the failed, passed and
 * cucumber end screens, which screen wins in one frame, and Escape. Parallel runs are off because
 * the scene, clock and prefs are static.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scenes and prefabs, as typed lines would.
/// </summary>
public class GameTest
{
	/// <summary>
	/// xUnit makes a new instance per test, so this runs before each; every value reset here is
	/// static and would otherwise leak between tests.
	/// </summary>
	public GameTest (){
		Time.timeScale = 1f;
		TimedGameController.scoreinplay = 0;
		TimedGameController.cucumber = 0;
		InfinateController.lives = 8;
		PlayerPrefs.SetInt("LevelsOpen", 0);
		AppLovin.interstitials = 0;
		AppLovin.hides = 0;
		Game.Setup();
	}

	protected static void Do (params string[] lines){
		foreach (var line in lines)
			Assert.Null(Game.Do(line));
	}

	protected static string[] Names (){
		return Host.Scene.Select(o => o.name).ToArray();
	}

	protected static int Count (string name){
		return Names().Count(n => n == name);
	}

	/// <summary>
	/// The end screen's objects, in the order they came.
	/// </summary>
	protected static string[] EndScreen (){
		// Scene order is creation order, so the end screen is listed as it appeared.
		return Names().Where(n => n.EndsWith("message(Clone)") || n.EndsWith("button(Clone)") || n.StartsWith("LevelNumber")).ToArray();
	}

	protected static string[] Texts (){
		return Host.Scene.SelectMany(o => o.components).OfType<tk2dTextMesh>().Select(t => t.shown).ToArray();
	}

	protected static TimedGameController Controller (){
		return GameObject.Find("Face").components.OfType<TimedGameController>().Single();
	}

	/// <summary>
	/// Opens the level's scene and ends its round with this score.
	/// </summary>
	protected static void EndRound (int scene, int score){
		// Five frames build the level and give its components Start before the score is set; wait
		// 16 then runs 800 frames.
		Do("load " + scene, "wait 0.1");
		TimedGameController.scoreinplay = score;
		Do("wait 16");
	}
}

public class RoundTests : GameTest
{
	[Fact]
	public void LevelShowsItsTargetSpawnsAndCountsDown (){
		Do("load 2", "wait 5");
		Assert.Equal(1, AppLovin.hides);
		// Texts follow scene then component order, and Build gave Face, the first object, its
		// target, score and timer meshes in that order.
		Assert.Equal(new[] { "Target Score : 13", "Points Scored : 00", "Time : 21" }, Texts());
		var pimples = Host.Scene.Where(o => o.name == "Pimple(Clone)").ToArray();
		Assert.Equal(5, pimples.Length);
		var spawns = Host.Scene.Where(o => o.name.StartsWith("PimpleSpawn")).Select(o => o.transform.position).ToArray();
		// Build put PimpleSpawn1 to 12 at x 1 to 12, y 1.
		Assert.All(pimples, p => Assert.Contains(p.transform.position, spawns));
	}

	[Theory]
	[InlineData(2, "Pimple(Clone)")]
	[InlineData(5, "Pimple(Clone) Blackhead(Clone)")]
	[InlineData(10, "Pimple(Clone) Blackhead(Clone) Whitehead(Clone) Cucumber(Clone)")]
	[InlineData(14, "Blackhead(Clone) Whitehead(Clone) Cucumber(Clone)")]
	[InlineData(17, "Blackhead(Clone) Whitehead(Clone) Cucumber(Clone)")]
	[InlineData(18, "Pimple(Clone) Whitehead(Clone) Cucumber(Clone)")]
	[InlineData(19, "Pimple(Clone) Blackhead(Clone) Cucumber(Clone)")]
	public void EachLevelSpawnsItsOwnHeads (int scene, string heads){
		Do("load " + scene, "wait 1.5");
		// Distinct and sorting compare which head kinds appear, not how many.
		var spawned = Names().Where(n => n.EndsWith("(Clone)")).Distinct().OrderBy(n => n);
		Assert.Equal(heads.Split(' ').OrderBy(n => n), spawned);
	}

	[Fact]
	public void ScoreBelowTargetFailsOnceAndStopsTheClockAndSpawns (){
		EndRound(2, 12);
		int pimples = Count("Pimple(Clone)");
		Do("wait 3");
		Assert.Contains("Time : 00", Texts());
		Assert.Equal(pimples, Count("Pimple(Clone)"));
		Assert.Equal(new[] { "Failedmessage(Clone)", "Menubutton(Clone)", "Restartbutton(Clone)" }, EndScreen());
	}

	[Fact]
	public void ScoreAtTargetPasses (){
		EndRound(2, 13);
		Assert.Equal(new[] { "Passedmessage(Clone)", "LevelNumberTEXT(Clone)", "Nextbutton(Clone)", "Menubutton(Clone)", "Restartbutton(Clone)" }, EndScreen());
	}

	[Fact]
	public void CucumberEndsTheRoundAndFreezesTheClock (){
		Do("load 2", "wait 2");
		TimedGameController.cucumber = 1;
		Do("wait 0.02");
		var texts = Texts();
		Do("wait 2");
		Assert.Equal(texts, Texts());
		Assert.Equal(new[] { "Cucumbermessage(Clone)", "Menubutton(Clone)", "Restartbutton(Clone)" }, EndScreen());
	}

	[Fact]
	public void TimerScreenWinsOverCucumberInOneFrame (){
		Do("load 2", "wait 1");
		// Both endings are set for the same frame; the test expects the failed screen.
		Controller().clock = 0;
		TimedGameController.cucumber = 1;
		Do("wait 0.02");
		Assert.Equal(new[] { "Failedmessage(Clone)", "Menubutton(Clone)", "Restartbutton(Clone)" }, EndScreen());
	}

	[Fact]
	public void EscapeLoadsSceneOneAndClearsTheCucumber (){
		Do("load 2", "wait 1");
		TimedGameController.cucumber = 1;
		// The key counts for one frame only; loading scene 3 then shows the cleared cucumber no
		// longer ends a round.
		Do("wait 0.02", "key Escape");
		Assert.Equal(1, Application.loadedLevel);
		Do("load 3", "wait 1");
		Assert.Empty(EndScreen());
	}
}
