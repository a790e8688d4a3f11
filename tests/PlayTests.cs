/*
 * Checks gameplay behaviour through console commands. A set command changes a field, and wait
 * advances simulated time. Results are read from the printed log or from the singleton instances
 * below. Waits sit just before and after each timed event, so each assertion pins the delay inside
 * a window.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	UIManager ui => UIManager.Instance;
	GameplayManager gameplay => GameplayManager.Instance;
	TutorialTrigger trigger => TutorialTrigger.Instance;

	[Fact]
	public void ProgressBarFollowsThePlayerForward()
	{
		// The three expected fills are 75 giving 0.5 here, and 30 giving 0.2 and 60 giving 0.4
		// below; each equals the distance over 150. The wait 0.04 lets one frame pass at the 30
		// fps target.
		Run("set GameplayManager.maju true", "set GameplayManager.player.transform.position 0 0 -75", "wait 0.04");
		Assert.Equal(0.5f, gameplay.lineFill.fillAmount);
	}

	[Fact]
	public void ProgressBarReadsXSidewaysAndKeepsTheSignOfZBackwards()
	{
		Run("set GameplayManager.samping true", "set GameplayManager.player.transform.position -30 0 60", "wait 0.04");
		Assert.Equal(0.2f, gameplay.lineFill.fillAmount);
		// With samping off and mundurPositif on, the bar reads the positive z of 60 and shows 0.4.
		Run("set GameplayManager.samping false", "set GameplayManager.mundurPositif true", "wait 0.04");
		Assert.Equal(0.4f, gameplay.lineFill.fillAmount);
	}

	[Fact]
	public void RetrySpawnsThePlayerAtTheCheckpoint()
	{
		Run("set GameplayManager.checkPointBox TutorialBoxTnt", "set GameplayManager.health 0");
		// A stored checkpoint plus zero health makes retry respawn the player at the crate's spot
		// and restore one health.
		Assert.Contains("playerPrefab(Clone) spawned at (4, 0, -20)", Run("GameplayManager.retry"));
		Assert.Equal(1, gameplay.health);
	}

	[Fact]
	public void WithoutACheckpointRetryReloadsTheScene()
	{
		// StartGameplay clears the checkpoint, so retry reloads scene 0 instead of spawning.
		Run("set GameplayManager.checkPointBox TutorialBoxTnt", "GameplayManager.StartGameplay");
		Assert.Null(gameplay.checkPointBox);
		string output = Run("GameplayManager.retry");
		Assert.Contains("scene 0 loaded", output);
		Assert.DoesNotContain("spawned", output);
	}

	[Fact]
	public void AFullMeterGivesOneToboxAndItsPopup()
	{
		Run("SaveManager.FinishTutorial", "GameplayManager.IncreaseToboxMeter");
		Assert.Equal(0.0005f, ui.fillToboxMeter.fillAmount);

		// The meter starts at 0.9996, and the 0.0005 step takes it past 1. It then empties, counts
		// one ad run, takes tobox from 5 to 6 and shows 1 on popup 2.
		Run("set GameplayManager.toboxMeter 0.9996", "GameplayManager.IncreaseToboxMeter");
		Assert.Equal((0f, 1, "6"), (ui.fillToboxMeter.fillAmount, ui.adsRunCount, ui.toboxValueUI.text));
		Assert.Equal((true, "1"), (ui.popUps[2].activeSelf, ui.popUpAmounts[2].text));
		Assert.Equal((true, false), (ui.valueToboxMeter[0].activeSelf, ui.valueToboxMeter[1].activeSelf));
	}

	[Fact]
	public void TheFifthFullMeterShowsAnAdAndGivesFiveAndNothingMovesInGameplay()
	{
		// With four runs already counted, the fifth fill shows an ad, resets the count to 0 and
		// grants 5, so tobox goes from 5 to 10.
		Run("SaveManager.FinishTutorial", "set UIManager.adsRunCount 4", "set GameplayManager.toboxMeter 0.9996");
		Assert.Contains("ad shown", Run("GameplayManager.IncreaseToboxMeter"));
		Assert.Equal((0, "10", "5"), (ui.adsRunCount, ui.toboxValueUI.text, ui.popUpAmounts[2].text));

		// A count of 5 moves the meter to its second marker. With isGameplay true, an increase
		// then changes nothing.
		Run("set UIManager.adsRunCount 5", "GameplayManager.IncreaseToboxMeter");
		Assert.Equal((false, true), (ui.valueToboxMeter[0].activeSelf, ui.valueToboxMeter[1].activeSelf));

		float meter = gameplay.toboxMeter;
		Run("set GameplayManager.isGameplay true", "GameplayManager.IncreaseToboxMeter");
		Assert.Equal(meter, gameplay.toboxMeter);
	}

	[Fact]
	public void TutorialStepsShowPropsAndDrMagicoInTurn()
	{
		// The first prop appears between 1.9 s and 2.1 s after Tutorial1.
		Run("Tutorial.Tutorial1", "wait 1.9");
		Assert.False(Tutorial.Instance.GameObjectstep1.activeSelf);
		Assert.Contains("tutorial1Prop animation TutorialProp", Run("wait 0.2"));
		Assert.True(Tutorial.Instance.GameObjectstep1.activeSelf);

		Assert.Contains("tutorial2Prop animation TutorialProp2", Run("Tutorial.EnableProp2"));
		Assert.False(trigger.collider1.activeSelf);

		Run("Tutorial.EnableDrMagico");
		// fxFIrst shows at once and drMagico only 0.5 s later. DisableDrMagico hides drMagico and
		// collider2 after another 0.5 s.
		Assert.Equal((true, false), (trigger.fxFIrst.activeSelf, trigger.drMagico.activeSelf));
		Assert.Contains("drMagico animation idle", Run("wait 0.5"));
		Assert.True(trigger.drMagico.activeSelf);

		Run("Tutorial.DisableDrMagico");
		Assert.True(trigger.Second.activeSelf);
		Run("wait 0.5");
		Assert.Equal((false, false), (trigger.drMagico.activeSelf, trigger.collider2.activeSelf));
	}

	[Fact]
	public void TutorialIsDestroyedOnceAndItsTriggerAfterTheTutorial()
	{
		// A second DestroyTutorial prints nothing more, and toggling the trigger keeps it alive
		// until the tutorial is finished.
		string output = Run("Tutorial.DestroyTutorial", "Tutorial.DestroyTutorial", "TutorialTrigger.SetActive false", "TutorialTrigger.SetActive true");
		Assert.Equal(1, Count(output, "destroyed"));
		Assert.True(Tutorial.Instance.gameObjectTutorial == null);
		Assert.False(TutorialTrigger.Instance == null);

		Run("SaveManager.FinishTutorial", "TutorialTrigger.SetActive false", "TutorialTrigger.SetActive true");
		Assert.True(TutorialTrigger.Instance == null);
	}

	[Fact]
	public void TwoCratesBringStepFour()
	{
		string touched = Run("touch TutorialBox");
		Assert.Contains("prefab(Clone) spawned at (2, 0, -10)", touched);
		Assert.Contains("prefab(Clone) plays explosion", touched);
		Assert.Null(Find<TutorialBox>().prefab.GetComponent<AudioSource>());
		Run("wait 1.1");
		Assert.False(Find<TutorialBox>().gameObject.activeSelf);
		Assert.False(Tutorial.Instance.GameObjectstep4.activeSelf);

		// Two touches one second apart each play the count animation. The crate is gone by 2.1 s,
		// and step 4 with its prop follows within half a second.
		string output = Run("touch TutorialBoxTnt", "wait 1", "touch TutorialBoxTnt", "wait 2.1");
		Assert.Equal(2, Count(output, "TutorialBoxTnt animation TNTcount"));
		Assert.Contains("TutorialBoxTnt plays countdown", output);
		Assert.False(Find<TutorialBoxTnt>().gameObject.activeSelf);
		Assert.Contains("tutorial3Prop animation TutorialProp3", Run("wait 0.5"));
		Assert.True(Tutorial.Instance.GameObjectstep4.activeSelf);

		// The accumulated log must hold exactly one spawn at (4, 0, -20). Neither crate's spawned
		// prefab carries an AudioSource.
		output += Run("wait 2");
		Assert.Equal(1, Count(output, "prefab(Clone) spawned at (4, 0, -20)"));
		Assert.Contains("prefab(Clone) plays explosion", output);
		Assert.Null(Find<TutorialBoxTnt>().prefab.GetComponent<AudioSource>());
	}

	[Fact]
	public void BlurWritesShininessToTheMaterialNextFrame()
	{
		Assert.Contains("material _Size 3", Run("set BlurSettings.shininess 3", "wait 0.04"));
	}

	[Fact]
	public void SpritesAreLookedUpByIndexAndOutOfRangeThrows()
	{
		Assert.Equal("levelName2\nlevelBoss1\nworld3\nbossUI3\nfinishStage7\n", Run("SpriteManager.GetSpriteLevelName 2",
			"SpriteManager.GetSpriteLevelBoss 1", "SpriteManager.GetSpriteWorld 3", "SpriteManager.GetSpriteBossUI 3", "SpriteManager.GetSpriteFinishStage 7"));
		// World index 8 lies past the end of its array and throws.
		Assert.Contains("IndexOutOfRangeException", Run("SpriteManager.GetSpriteWorld 8"));
	}
}
