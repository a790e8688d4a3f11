/*
 * Checks how the save manager reads and writes PlayerPrefs: crystal and boss totals, leaderboard
 * and achievement reports, lives and tobox counters, daily rewards and story flags. Tests seed
 * keys directly, run commands and compare stored values with the UI texts. A fresh Program.Start
 * reads the same prefs file back.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	UIManager ui => UIManager.Instance;
	SaveManager save => SaveManager.Instance;

	[Fact]
	public void RefreshCountsStoredCrystalsOfLevelsOneToTwenty()
	{
		// Level21Green lies outside levels 1 to 20 and is ignored. Level3 counts for world 1 and
		// Level7 for world 2, while bosses are counted out of 4.
		PlayerPrefs.SetInt("Level3Green", 1);
		PlayerPrefs.SetInt("Level7Red", 1);
		PlayerPrefs.SetInt("Level21Green", 1);
		PlayerPrefs.SetInt("levelBoss2", 1);
		Run("SaveManager.RefreshSaveData");
		Assert.Equal(new[] { "1 / 20", "1 / 20", "0 / 20", "1 / 4" },
			new[] { ui.greenTotal.text, ui.redTotal.text, ui.blueTotal.text, ui.yellowTotal.text });
		Assert.Equal((1, 1, 0), (save.world1GreenCrystal, save.world2RedCrystal, save.world4GreenCrystal));
	}

	[Fact]
	public void SignedInRefreshReportsTheScoreAndABeatenBoss()
	{
		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "player@example.com");
		PlayerPrefs.SetInt("levelBoss1", 1);
		// Only after a signed-in Login does refresh report the score and the beaten boss's world
		// achievement.
		string output = Run("GoogleManager.Login", "SaveManager.RefreshSaveData");
		Assert.Contains("score 10 on LEADERBOARD_ID_PLACEHOLDER recorded", output);
		Assert.Contains("ACHIEVEMENT_ID_WORLD_1_PLACEHOLDER at 100% recorded", output);
	}

	[Fact]
	public void AchievementsNeedTwentyOfAColourOrExactlyNinetyNineAndASignIn()
	{
		for (int level = 1; level <= 20; level++) PlayerPrefs.SetInt("Level" + level + "Red", 1);
		// isTutorial 1 marks the tutorial as done, so the stored tobox of 99 is loaded and shown.
		// That value meets the exact 99 the tobox achievement needs, while 100 lives misses it for
		// lives.
		PlayerPrefs.SetInt("isTutorial", 1);
		PlayerPrefs.SetInt("tobox", 99);
		PlayerPrefs.SetInt("live", 100);
		// Without an account, the red achievement is still attempted but refused.
		string refused = Run("SaveManager.RefreshSaveData");
		Assert.Contains("ACHIEVEMENT_ID_RED_CRYSTAL_PLACEHOLDER at 100% refused", refused);
		Assert.Equal("99", ui.toboxValueUI.text);

		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "player@example.com");
		string output = Run("GoogleManager.Login", "SaveManager.RefreshSaveData");
		Assert.Contains("ACHIEVEMENT_ID_RED_CRYSTAL_PLACEHOLDER at 100% recorded", output);
		Assert.Contains("ACHIEVEMENT_ID_TOBOX_MASTER_PLACEHOLDER at 100% recorded", output);
		Assert.DoesNotContain("LIVE_MASTER", output);
		Assert.DoesNotContain("GREEN_CRYSTAL", output);
	}

	[Fact]
	public void LivesAndToboxAreKeptOnceTheTutorialIsDoneAndSurviveARestart()
	{
		// Before FinishTutorial, these additions leave both displays at 5.
		Run("SaveManager.AddBabolLive", "SaveManager.Add25ToboxFruit");
		Assert.Equal(("5", "5"), (ui.LiveBoxValueUI.text, ui.toboxValueUI.text));

		// After it, the six live and six tobox commands leave 124 and 129, both in PlayerPrefs and
		// on screen.
		Run("SaveManager.FinishTutorial", "SaveManager.AddBabolLive", "SaveManager.Add10BabolLive", "SaveManager.Add25BabolLive",
			"SaveManager.SubsBabolLive", "SaveManager.UseLive", "SaveManager.AddToboxFruit", "SaveManager.Add5ToboxFruit",
			"SaveManager.Add10ToboxFruit", "SaveManager.Add25ToboxFruit", "SaveManager.SubsToboxFruit", "SaveManager.UseTobox");
		Assert.Equal((124, 129), (PlayerPrefs.GetInt("live", 0), PlayerPrefs.GetInt("tobox", 0)));
		Assert.Equal(("124", "129"), (ui.LiveBoxValueUI.text, ui.toboxValueUI.text));

		// Restarting rebuilds the scene from the same prefs file, so both values survive.
		Program.Start();
		Assert.Equal(("124", "129"), (UIManager.Instance.LiveBoxValueUI.text, UIManager.Instance.toboxValueUI.text));
	}

	[Fact]
	public void SubsStopsAtZeroWhereUseGoesBelow()
	{
		Run(new[] { "SaveManager.FinishTutorial" }.Concat(Enumerable.Repeat("SaveManager.SubsBabolLive", 6)).ToArray());
		// Five lives reach 0 after five subtractions, and the sixth stops there; the -9 default
		// proves the key was written. UseLive then takes it to -1.
		Assert.Equal(0, PlayerPrefs.GetInt("live", -9));
		Run("SaveManager.UseLive");
		Assert.Equal(("-1", -1), (ui.LiveBoxValueUI.text, PlayerPrefs.GetInt("live", 0)));
	}

	[Fact]
	public void DailyRewardsGiveToboxOnOddDaysAndLivesOnEvenDays()
	{
		Run("SaveManager.FinishTutorial", "SaveManager.RewardDay1", "SaveManager.RewardDay2", "SaveManager.RewardDay3",
			"SaveManager.RewardDay4", "SaveManager.RewardDay5", "SaveManager.RewardDay6");
		// Starting from 5 each, the six rewards add 9 tobox and 12 lives in total.
		Assert.Equal((14, 17), (PlayerPrefs.GetInt("tobox", 0), PlayerPrefs.GetInt("live", 0)));
	}

	[Fact]
	public void FinishingAStoryStoresItsFlagAndRefreshesEverything()
	{
		// The blue crystal seeded first shows in the total because each FinishStory also refreshes
		// the save data.
		PlayerPrefs.SetInt("Level1Blue", 1);
		for (int story = 1; story <= 4; story++) {
			Run("SaveManager.FinishStory" + story);
			Assert.Equal(1, PlayerPrefs.GetInt("isStory" + story, 0));
		}
		Assert.Equal((1, 1, 1, 1), (save.isStory1, save.isStory2, save.isStory3, save.isStory4));
		Assert.Equal("1 / 20", ui.blueTotal.text);
	}
}
