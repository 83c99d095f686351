/*
 * Plays the game through Program.Run and checks the scene listing it returns. xUnit runs the
 * constructor before each test, so each test starts from a freshly built game scene. Time.time,
 * Random and PlayerPrefs are static and are not reset by Begin. Tests whose outcome depends on
 * spawned balls seed Random first.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	/// <summary>
	/// A line such as "ball2(Clone) (0, 5) force (-3, -4" matches: a plain ball clone at its spawn
	/// point with a downward push.
	/// </summary>
	const string Ball = @"ball\d\(Clone\) \(0, 5\) force \(-?\d+, -";
	static int Balls(string command) => Regex.Matches(Program.Run(command), Ball).Count;
	public GameTests()
	{
		Program.Begin();
		Program.Run("click");
	}
	[Fact]
	public void StartButtonLoadsTheGame()
	{
		// Begin returns to the start scene, because the constructor has already clicked into the
		// game.
		Program.Begin();
		Assert.StartsWith("game\nGameManager", Program.Run("click"));
	}
	[Fact]
	public void ScoreRisesWithTime()
	{
		Assert.Contains("text 1\n", Program.Run("wait 1.1"));
		Assert.Contains("text 2\n", Program.Run("wait 4"));
	}
	[Fact]
	public void WallsSitOnTheScreensEdges()
	{
		// A single frame is enough for Start to size and place the walls.
		string scene = Program.Run("wait 0.02");
		Assert.Contains("upWall (0, 5.5) size (6, 1)", scene);
		Assert.Contains("rightWall (3.5, 0) size (1, 10)", scene);
	}
	[Fact]
	public void PaddleFollowsTheMouseAndSounds()
	{
		Assert.Contains("New Sprite (-2.5, -4)", Program.Run("mouse 0"));
		Assert.Contains("New Sprite (2.5, -4)", Program.Run("mouse 480"));
		Assert.Contains("New Sprite (2.5, -4) force (0, 0) sound", Program.Run("hit New Sprite upWall"));
	}
	[Fact]
	public void BallsComeOnTimeAndGoAfterNineSeconds()
	{
		Random.InitState(12);
		Assert.Matches(@"redball\(Clone\) \(0, 4\) force \(-?\d+, -", Program.Run("wait 0.9"));
		Assert.Equal(1, Balls("wait 0.2"));
		Assert.Equal(2, Balls("wait 3"));
		Assert.Equal(3, Balls("wait 3"));
		GameObject ball3 = SceneManager.objects.Find(o => o.name == "ball3(Clone)");
		Assert.Equal(3, Balls("wait 2.8"));
		Program.Run("wait 6.3");
		// Destroy sets destroyAt, and a frame drops the object once Time.time passes it.
		Assert.DoesNotContain(ball3, SceneManager.objects);
	}
	[Fact]
	public void BallOnDownWallCostsThree()
	{
		Program.Run("wait 1.1");
		// The pattern spans lines, so it finds the score line and then a ball1 entry further down.
		Assert.Matches("text 1\n(.|\n)*ball1", Program.Run("hit ball1(Clone) upWall"));
		string scene = Program.Run("hit ball1(Clone) downWall");
		// The score drops by three: 1 - 3 gives -2.
		Assert.Contains("text -2\n", scene);
		Assert.DoesNotContain("ball1", scene);
	}
	[Fact]
	public void RedBallOnPaddleWipesTheScore()
	{
		Random.InitState(12);
		Program.Run("wait 5.1");
		Assert.Contains("text 2\n", Program.Run("hit ball1(Clone) New Sprite"));
		string scene = Program.Run("hit redball(Clone) New Sprite");
		Assert.Contains("text 0\n", scene);
		Assert.Matches(@"redball\(Clone\) .* sound", scene);
	}
	[Fact]
	public void GameOverShowsTheScoreAndStartsAgain()
	{
		// After 61 seconds the game-over scene shows the kept score of 15.
		Assert.StartsWith("gameover\nText (0, 0) text 15\n", Program.Run("wait 61"));
		Assert.StartsWith("game\n", Program.Run("click"));
		Assert.Contains("text 1\n", Program.Run("wait 1.1"));
	}
	[Fact]
	public void CubeDestroysWhatTouchesIt()
	{
		Program.Run("wait 1.1");
		Assert.DoesNotContain("ball1", Program.Run("hit ball1(Clone) Cube"));
	}
}
