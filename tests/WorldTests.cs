/*
 * Checks world travel, story popups, background music and sound effects. World activation is read
 * through Worlds, which returns each world object's active flag in order. Timings are checked with
 * waits on both sides of each change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	UIManager ui => UIManager.Instance;
	AudioSource bgm => AudioManager.Instance.bgm;

	bool[] Worlds()
	{
		return StageManager.Instance.world.Select(world => world.activeSelf).ToArray();
	}

	[Fact]
	public void GoToWorld2LoadsThatWorldThenShowsItsStory()
	{
		Run("SaveManager.FinishTutorial");
		// At 0.1 s the loading screen is up and world 1 is still active. By 1.1 s world 2 is
		// active with its skybox, sprite, player position and music.
		Assert.Contains("ads refreshed", Run("StageManager.GoToWorld2", "wait 0.1"));
		Assert.True(ui.loading.activeSelf);
		Assert.Equal(new[] { true, false, false, false }, Worlds());

		Run("wait 1");
		Assert.Equal(new[] { false, true, false, false }, Worlds());
		Assert.Equal("skybox1", RenderSettings.skybox.name);
		Assert.Equal("world3", ui.spriteWorldName.sprite.name);
		Assert.Equal(new Vector3(-106.523f, -259.1567f, -4.791464f), GameplayManager.Instance.player.transform.position);
		Assert.Equal(("world2Music", 1f), (bgm.clip.name, bgm.volume));

		// Loading hides by 5.1 s, and the story appears between 5.1 s and 5.6 s.
		Run("wait 4");
		Assert.False(ui.loading.activeSelf);
		Assert.False(StoryManager.Instance.story2.activeSelf);
		Run("wait 0.5");
		Assert.True(StoryManager.Instance.story2.activeSelf);
	}

	[Fact]
	public void StoryWaitsForTheTutorialAndShowsOnlyOnce()
	{
		// Before the tutorial is finished the story stays hidden, and once story 3 is finished it
		// is not shown again.
		Run("StageManager.GoToWorld3", "wait 6");
		Assert.True(Worlds()[2]);
		Assert.False(StoryManager.Instance.story3.activeSelf);

		Run("SaveManager.FinishTutorial", "SaveManager.FinishStory3", "StageManager.GoToWorld3", "wait 6");
		Assert.False(StoryManager.Instance.story3.activeSelf);
	}

	[Fact]
	public void MapTravelsOnlyToAnotherWorldAndAlwaysClosesTheMaps()
	{
		Run("StageManager.GoToWorld4Map", "wait 6");
		Assert.Equal(new[] { false, false, false, true }, Worlds());
		Assert.False(ui.maps.activeSelf);

		// Travelling to world 4 while already there gives no loading or music change, yet the maps
		// still close.
		string output = Run("maps.SetActive true", "StageManager.GoToWorld4Map", "wait 2");
		Assert.DoesNotContain("loading shown", output);
		Assert.DoesNotContain("bgm plays", output);
		Assert.False(ui.maps.activeSelf);
	}

	[Fact]
	public void WorldMusicFadesOutSwitchesAndFadesBackIn()
	{
		Assert.Contains("bgm plays menuMusic", Run("AudioManager.PlayStart"));
		Run("AudioManager.PlayWorld1Music", "wait 0.1");
		Assert.Equal("menuMusic", bgm.clip.name);
		// At 0.1 s into the switch the old clip is still playing, fading below full volume.
		Assert.InRange(bgm.volume, 0.6f, 0.8f);

		Run("wait 1");
		Assert.Equal(("world1Music", 1f, 1f), (bgm.clip.name, bgm.volume, bgm.pitch));
	}

	[Fact]
	public void ChaseCreditsAndLossChangeTheMusicAndRestoreIt()
	{
		Run("AudioManager.PlayWorldCahaseMusic", "wait 1");
		Assert.Equal(("chaseMusic", 2f), (bgm.clip.name, bgm.pitch));

		Run("AudioManager.PlayOst", "wait 1");
		Assert.Equal(("ost", 1f), (bgm.clip.name, bgm.pitch));
		Run("AudioManager.CloseBgmCredit", "wait 1");
		Assert.Equal("chaseMusic", bgm.clip.name);

		// Without willGiveUp, the lose pitch of 0.5 lasts past 8.1 s until PlayRetry. With it, the
		// pitch returns to 1 between 7.9 s and 8.1 s.
		Run("AudioManager.PlayLoseMusic", "wait 8.1");
		Assert.Equal(0.5f, bgm.pitch);
		Run("AudioManager.PlayRetry", "wait 0.1");
		Assert.Equal(1f, bgm.pitch);

		Run("set UIManager.willGiveUp true", "AudioManager.PlayLoseMusic", "wait 7.9");
		Assert.Equal(0.5f, bgm.pitch);
		Run("wait 0.2");
		Assert.Equal(1f, bgm.pitch);
	}

	[Fact]
	public void EffectsPlayOnSourcesThatAreRemovedAfterTheirTime()
	{
		GameObject sfx = AudioManager.Instance.sfx;
		string output = Run("AudioManager.PlayBreak", "AudioManager.PlayNitro");
		Assert.Contains("sfx plays breakObjectSfx once (volume 0.7", output);
		Assert.Contains("sfx plays explosion once", output);
		AudioSource nitro = sfx.components.OfType<AudioSource>().Last();
		// The nitro source is fully 3D, with linear rolloff from 1 to 10.
		Assert.Equal((1f, AudioRolloffMode.Linear, 1f, 10f), (nitro.spatialBlend, nitro.rolloffMode, nitro.minDistance, nitro.maxDistance));

		Run("wait 0.75");
		// Each effect source is removed after its time: the break source by 0.75 s, and the nitro
		// source between 0.75 s and 2.05 s.
		Assert.Equal(new[] { nitro }, sfx.components.OfType<AudioSource>());
		Run("wait 1.3");
		Assert.Empty(sfx.components.OfType<AudioSource>());
	}
}
