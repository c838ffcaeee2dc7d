/*
 * Drives each job through Program.Command, starting from the menu that the Play constructor loads,
 * then checks the scene, the static game fields, PlayerPrefs and the captured console output. The
 * numbers in the asserts are what the game's behaviours produce after the frames each command
 * runs.
 */
using UnityEngine;
using Xunit;

// One test a job of shared/jobs.md, played as a player would.
public class JobTests : Play {
	[Fact]
	public void SoundButtonsShowAndFlipTheirSettings() {
		// Set before a second Begin so the rebuilt menu starts with music off. One tap flips music
		// from 1 to 0 and fx from 0 to 1, and each button's offset swaps between 0 and 0.5.
		PlayerPrefs.SetInt("music", 1);
		Program.Begin();
		AudioSource music = Find("sound").GetComponent<AudioSource>();
		Assert.Equal(0f, Offset("audioOnOffBtn"));
		Assert.Equal(0.5f, Offset("soundOnOffBtn"));
		Assert.False(music.isPlaying);
		Do("tap audioOnOffBtn", "tap soundOnOffBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal(0.5f, Offset("audioOnOffBtn"));
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("fx"));
		Assert.Equal(0f, Offset("soundOnOffBtn"));
		Do("tap audioOnOffBtn");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void PlayButtonOpensTheModeChoiceAndAsksForAds() {
		// Only a tap asks for ads; RuleTests shows that a click on the same button does not.
		Do("tap playBtn");
		Assert.False(Find("scoreText").renderer.enabled);
		Assert.Equal(new Vector3(6.908555f, 57.18448f, 33.26357f), Find("easyB").transform.position);
		Assert.Equal(121.2696f, Find("audioOnOffBtn").transform.position.z);
		Assert.Contains("ads requested", printed.ToString());
	}

	[Theory]
	[InlineData("tap easyB", 2, "test2")]
	[InlineData("click hardB", 1, "test1")]
	public void ModeButtonStartsAGame(string input, int mode, string level) {
		Do(input);
		Assert.Equal(mode, GameManager.gMode);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void NextButtonTurnsTheHowToPlayPage() {
		Do("tap myNextBtn");
		Assert.Equal(0.2, Offset("howToPlay"), 3);
		// The method name's casing must match exactly; this call turns the page back from offset
		// 0.2 to 0.
		Do("send howToPlay nextBTn");
		Assert.Equal(0, Offset("howToPlay"), 3);
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("DownArrow")]
	public void KeyPutsTheMenuBack(string key) {
		Do("tap playBtn", "key " + key);
		Assert.True(Find("scoreText").renderer.enabled);
		Assert.Equal(144.126f, Find("easyB").transform.position.z);
		Assert.Equal(130.6245f, Find("audioOnOffBtn").transform.position.z);
		Assert.Equal(86.00246f, Find("myNextBtn").transform.position.z);
	}

	[Fact]
	public void TouchAndMouseSetThePlayersVelocity() {
		// The swipe object lies 4 above the moved player and 8 further along z, so both expected
		// velocities point along (0, 4, 8).
		Do("click easyB", "move player 10 36 32", "tap swipe");
		Assert.Equal(new Vector3(0, 10, 20), Find("player").rigidbody.velocity);
		Do("click swipe");
		Assert.Equal(new Vector3(0, 8, 16), Find("player").rigidbody.velocity);
	}

	[Theory]
	[InlineData("click hardB", 200, 124)]
	[InlineData("click easyB", 25, 122)]
	public void RedPairAfterThePlayerScoresAndGoes(string input, float mass, float time) {
		Do(input);
		Assert.Equal(mass, Find("red1").rigidbody.mass);
		// The player must touch a red ball before the pair scores; then a points clone rising at
		// 15 and a pulse clone appear.
		Do("hit player red1", "hit red1 red2");
		Assert.Equal(500, GameManager.score);
		Assert.Equal(time, timeKeeper.gameTime);
		Assert.Null(Find("red1"));
		Assert.Null(Find("red2"));
		GameObject points = Find("points(Clone)");
		Assert.Equal(new Vector3(0, -90, 0), points.transform.eulerAngles);
		Assert.Equal(new Vector3(0, 15, 0), points.rigidbody.velocity);
		Assert.NotNull(Find("pulse(Clone)"));
	}

	[Fact]
	public void PulseFlagsPushesScoresAndSounds() {
		Do("click easyB");
		// Each named ball sits 5 above the pulse, inside its radius 15. With no power mode, black
		// is pushed upward instead of popped.
		PulseAmong("blue", "black", "timeBall", "star");
		Assert.True(GameManager.blueBallHit);
		Assert.NotNull(Find("blue"));
		Assert.True(Find("black").rigidbody.velocity.y > 0);
		Assert.Null(Find("timeBall"));
		Assert.Null(Find("star"));
		Assert.Equal(750, GameManager.score);
		Assert.Equal("125", Find("coinsTotal").GetComponent<TextMesh>().text);
		Assert.Contains("play once magicBallS", printed.ToString());
		Assert.Contains("play once coins", printed.ToString());
	}

	[Theory]
	[InlineData("frenzyBall(Clone)", 1)]
	[InlineData("shieldBall(Clone)", 2)]
	public void PulseOnAPowerUpGivesItsModeForItsTime(string ball, int mode) {
		Do("click easyB");
		// The original clone stays far away and visible; only this copy, placed within the pulse's
		// reach, takes the power.
		GameObject hit = SecondClone(ball);
		PulseAmong();
		Assert.Equal(mode, Powers.pMode);
		Assert.False(hit.renderer.enabled);
		Assert.True(Find(ball).renderer.enabled);
		Assert.Contains("play once powerUp", printed.ToString());
		// 101 steps of 0.1 s take powerTime 10 down past zero, and the destroy lands at the end of
		// that frame.
		Do("wait 10.1");
		Assert.Equal(0, Powers.pMode);
		Assert.DoesNotContain(hit, Engine.objects);
	}

	[Fact]
	public void BlackBallEnteringTheShieldGoes() {
		Do("click easyB", "hit shield black");
		Assert.Equal(750, GameManager.score);
		Assert.Null(Find("black"));
	}

	[Fact]
	public void StarAndTimeBallGiveCoins() {
		PlayerPrefs.SetInt("coins", 40);
		// Coins start at 40, so star and timeBall together add 125.
		Do("click easyB", "hit star player", "hit timeBall player");
		Assert.Equal(750, GameManager.score);
		Assert.Equal(165, PlayerPrefs.GetInt("coins"));
		Assert.Equal("165", Find("coinsTotal").GetComponent<TextMesh>().text);
		Assert.Null(Find("star"));
		Assert.Null(Find("timeBall"));
	}

	[Fact]
	public void TimerCountsDownToGameOver() {
		Do("click easyB");
		Assert.Equal("120", Find("timer").GetComponent<TextMesh>().text);
		// This runs 600 steps of 0.1 s. The timer shows 60 halfway, and the second wait ends the
		// game.
		Do("wait 60");
		Assert.Equal("60", Find("timer").GetComponent<TextMesh>().text);
		// Set just before the end, this score is saved as the easy last score and then reset.
		GameManager.score = 900;
		Do("wait 60");
		Assert.Equal("gameOver", Application.loadedLevelName);
		Assert.Equal(900, PlayerPrefs.GetInt("EasyLast"));
		Assert.Equal(0, GameManager.score);
		Assert.Contains("game-over ad shown", printed.ToString());
	}

	[Theory]
	[InlineData("easyB", "EasyLast", "tap share", "Easy")]
	[InlineData("hardB", "lastscore", "click share", "Hard")]
	public void ShareOpensTheFeedWithTheLastScore(string button, string key, string input, string mode) {
		Do("click " + button, "wait 120");
		PlayerPrefs.SetInt(key, 12500);
		Do(input);
		Assert.Contains("score of: 12,500 Playing the " + mode + " mode", printed.ToString());
	}

	[Fact]
	public void StartTimePiecesRunOnce() {
		Do("click easyB", "wait 1");
		// After ten frames the angles equal a single application of rX, rY and rZ, and Started
		// prints only once.
		Assert.Equal(new Vector3(10, 20, 30), Find("rotator").transform.eulerAngles);
		Assert.Single(printed.ToString().Split('\n'), line => line == "Started");
	}
}
