/*
 * Checks the rules the jobs depend on, each starting from the menu that Play loads: tap versus
 * click, what scoring needs first, each power mode's reach, chained bombs, the fx switch and the
 * high-score comparison.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : Play {
	[Fact]
	public void PlayButtonClickedMovesTheSoundButtonsWithoutAds() {
		Do("click playBtn");
		Assert.False(Find("lastText").renderer.enabled);
		Assert.Equal(121.2696f, Find("audioOnOffBtn").transform.position.z);
		Assert.DoesNotContain("ads requested", printed.ToString());
	}

	[Fact]
	public void RedPairBeforeThePlayerTouchesRedScoresNothing() {
		Do("click easyB", "hit red1 red2");
		Assert.Equal(0, GameManager.score);
		Assert.NotNull(Find("red1"));
		Assert.NotNull(Find("red2"));
	}

	[Fact]
	public void PulseInPowerMode1PopsEveryBall() {
		Do("click easyB");
		Powers.pMode = 1;
		PulseAmong("blue", "red1", "black", "timeBall");
		// Blue and red score 500 each, black 750 and timeBall 1000; in this mode timeBall gives no
		// coins.
		Assert.Equal(500 + 500 + 750 + 1000, GameManager.score);
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		foreach (string ball in new[] { "blue", "red1", "black", "timeBall" }) {
			Assert.Null(Find(ball));
		}
	}

	[Fact]
	public void PulseInPowerMode2PopsBlackBallsOnly() {
		Do("click easyB");
		Powers.pMode = 2;
		PulseAmong("blue", "red1", "black");
		Assert.Equal(750, GameManager.score);
		Assert.Null(Find("black"));
		Assert.NotNull(Find("blue"));
		Assert.True(GameManager.blueBallHit && GameManager.redBallHit);
	}

	[Fact]
	public void PulseSetsOffTheBombItHitsWhoseExplosionReachesFurther() {
		// Blue at z 325 is 25 from the pulse, beyond its radius 15. It is about 25.5 from the bomb
		// copy at (10, 5, 300), inside the explosion's radius 30, and the extra frame lets the
		// explosion push it along +z.
		Do("click easyB", "move blue 10 0 325");
		GameObject hit = SecondClone("bombBall(Clone)");
		PulseAmong();
		Do("wait 0");
		Assert.DoesNotContain(hit, Engine.objects);
		Assert.NotNull(Find("bombBall(Clone)"));
		Assert.Equal(hit.transform.position, Find("explosion(Clone)").transform.position);
		Assert.True(Find("blue").rigidbody.velocity.z > 0);
		Assert.Contains("play once bomb", printed.ToString());
	}

	[Fact]
	public void EffectsStaySilentWhenFxIsOff() {
		// With fx set to 1, coins, the power mode and destroys still happen, but no effect clip
		// plays.
		PlayerPrefs.SetInt("fx", 1);
		Do("click easyB", "hit star player", "hit shield black");
		PulseAmong("timeBall", "frenzyBall(Clone)", "bombBall(Clone)");
		Do("hit player red1", "hit red1 red2");
		Assert.Equal(125, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, Powers.pMode);
		Assert.Null(Find("bombBall(Clone)"));
		Assert.Null(Find("red1"));
		Assert.DoesNotContain("play once", printed.ToString());
	}

	[Theory]
	[InlineData("hardB", "highscore", "lastscore", 999, true)]
	[InlineData("hardB", "highscore", "lastscore", 1000, false)]
	[InlineData("easyB", "EasyHS", "EasyLast", 999, true)]
	[InlineData("easyB", "EasyHS", "EasyLast", 1000, false)]
	public void GameOverSavesTheLastScoreAndOnlyABeatenBest(string button, string bestKey, string lastKey, int best, bool beaten) {
		// A best of 999 is beaten by 1000, while an equal 1000 is kept; the last score is saved
		// either way.
		PlayerPrefs.SetInt(bestKey, best);
		Do("click " + button);
		GameManager.score = 1000;
		Do("wait 120");
		Assert.Equal(1000, PlayerPrefs.GetInt(lastKey));
		Assert.Equal(beaten ? 1000 : best, PlayerPrefs.GetInt(bestKey));
		Assert.Equal(beaten, button == "hardB" ? GameManager.hardHighScore : GameManager.easyHighScore);
	}
}
