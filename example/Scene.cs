// The game's scene, which the editor would hold, built in code as the engine would load it. Each
// object is named after the inspector field that holds it; clips, sprites and materials are blank
// placeholders with names. What starts hidden in the game starts hidden.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's whole scene in one call, on an emptied engine: each script gets a GameObject
/// of its own, and its inspector fields are filled with new objects, UI components and named
/// placeholder assets. Obj makes a GameObject, Add puts a component on a new one, and Asset and
/// Assets make named assets. Order matters, because a MonoBehaviour added to an active object gets
/// its OnEnable at once, before any of its fields are set. Console output is muted for the build,
/// so its hide, text and sprite changes print nothing.
/// </summary>
public static class Scene
{
	public static void Build()
	{
		// Reset marks every old object destroyed, clears the coroutines, sets the clock to 0 and
		// reads PlayerPrefs again, so FindObjectOfType finds only what this build makes.
		Engine.Reset();
		TextWriter console = Console.Out;
		// Debug.Log writes to the console, so each change made while building would print a line;
		// the writer is put back at the end.
		Console.SetOut(TextWriter.Null);

		// First, as TutorialTrigger's OnEnable asks SaveManager.
		Add<SaveManager>("SaveManager");
		Add<AdsManager>("AdsManager");

		UIManager ui = Add<UIManager>("UIManager");
		ui.splashScreen = Obj("splashScreen", false);
		ui.loading = Obj("loading", false);
		ui.maps = Obj("maps");
		ui.greenTotal = Add<Text>("greenTotal");
		ui.redTotal = Add<Text>("redTotal");
		ui.blueTotal = Add<Text>("blueTotal");
		ui.yellowTotal = Add<Text>("yellowTotal");
		ui.LiveBoxValueUI = Add<Text>("LiveBoxValueUI");
		ui.toboxValueUI = Add<Text>("toboxValueUI");
		ui.spriteWorldName = Add<Image>("spriteWorldName");
		ui.popUps = new[] { Obj("popUp0", false), Obj("popUp1", false), Obj("popUp2", false) };
		ui.popUpAmounts = new[] { Add<Text>("popUpAmount0"), Add<Text>("popUpAmount1"), Add<Text>("popUpAmount2") };
		ui.fillToboxMeter = Add<Image>("fillToboxMeter");
		ui.valueToboxMeter = new[] { Obj("valueToboxMeter0"), Obj("valueToboxMeter1", false) };

		SpriteManager sprites = Add<SpriteManager>("SpriteManager");
		sprites.levelName = Assets<Sprite>("levelName", 20);
		sprites.levelBoss = Assets<Sprite>("levelBoss", 4);
		sprites.world = Assets<Sprite>("world", 8);
		sprites.bossUI = Assets<Sprite>("bossUI", 4);
		sprites.finishStage = Assets<Sprite>("finishStage", 20);

		AudioManager audio = Add<AudioManager>("AudioManager");
		audio.bgm = Add<AudioSource>("bgm");
		audio.bgm.clip = Asset<AudioClip>("menuMusic");
		audio.sfx = Obj("sfx");
		audio.world1Music = Asset<AudioClip>("world1Music");
		audio.world2Music = Asset<AudioClip>("world2Music");
		audio.world3Music = Asset<AudioClip>("world3Music");
		audio.world4Music = Asset<AudioClip>("world4Music");
		audio.chaseMusic = Asset<AudioClip>("chaseMusic");
		audio.breakObjectSfx = Asset<AudioClip>("breakObjectSfx");
		audio.explosion = Asset<AudioClip>("explosion");
		audio.countdown = Asset<AudioClip>("countdown");
		audio.ost = Asset<AudioClip>("ost");
		audio.volume = 1;

		StageManager stages = Add<StageManager>("StageManager");
		// Four slots, each left null.
		stages.world = new GameObject[4];
		stages.skybox = Assets<Material>("skybox", 4);
		stages.boss1Saved = "levelBoss1";
		stages.boss2Saved = "levelBoss2";
		stages.boss3Saved = "levelBoss3";
		stages.boss4Saved = "levelBoss4";

		StageSelection selection = Add<StageSelection>("StageSelection");
		selection.gamePlayWorld = Obj("gamePlayWorld");
		selection.tutorialWorld = Obj("tutorialWorld");
		selection.world = new[] { Obj("world1"), Obj("world2", false), Obj("world3", false), Obj("world4", false) };

		StoryManager stories = Add<StoryManager>("StoryManager");
		stories.story1 = Obj("story1", false);
		stories.story2 = Obj("story2", false);
		stories.story3 = Obj("story3", false);
		stories.story4 = Obj("story4", false);

		GameplayManager gameplay = Add<GameplayManager>("GameplayManager");
		gameplay.player = Obj("player");
		gameplay.playerPrefab = Obj("playerPrefab");
		gameplay.lineFill = Add<Image>("lineFill");

		Tutorial tutorial = Add<Tutorial>("Tutorial");
		tutorial.gameObjectTutorial = Obj("gameObjectTutorial");
		tutorial.GameObjectstep1 = Obj("GameObjectstep1", false);
		tutorial.GameObjectstep4 = Obj("GameObjectstep4", false);

		TutorialTrigger trigger = Add<TutorialTrigger>("TutorialTrigger");
		trigger.tutorial1Prop = Add<Animator>("tutorial1Prop", false);
		trigger.tutorial2Prop = Add<Animator>("tutorial2Prop", false);
		trigger.tutorial3Prop = Add<Animator>("tutorial3Prop", false);
		trigger.collider1 = Obj("collider1");
		trigger.collider2 = Obj("collider2");
		trigger.drMagico = Obj("drMagico", false);
		// The Animator goes on drMagico itself, so it shares that object's hidden state.
		trigger.drMagicoAnim = trigger.drMagico.AddComponent<Animator>();
		trigger.fxFIrst = Obj("fxFIrst", false);
		trigger.Second = Obj("Second", false);

		TutorialBox box = Add<TutorialBox>("TutorialBox");
		box.transform.position = new Vector3(2, 0, -10);
		box.tutorial = trigger;
		// Each call makes a separate GameObject, and TutorialBoxTnt makes a second one named
		// "prefab"; a lookup by that name finds the first, as objects keeps the order they were
		// made.
		box.prefab = Obj("prefab");
		box.disableAfterCollide = true;
		box.timer = 1;

		TutorialBoxTnt tnt = Add<TutorialBoxTnt>("TutorialBoxTnt");
		tnt.gameObject.AddComponent<Animator>();
		tnt.transform.position = new Vector3(4, 0, -20);
		tnt.tutorial = trigger;
		tnt.prefab = Obj("prefab");

		BlurSettings blur = Add<BlurSettings>("BlurSettings");
		blur.rend = Add<Image>("rend");
		blur.rend.material = Asset<Material>("material");

		GoogleManager google = Add<GoogleManager>("GoogleManager");
		google.ui = ui;
		google.buttonLogin = Obj("buttonLogin");
		google.enterGameButton = Obj("enterGameButton", false);
		google.loginText = Obj("loginText");
		// Attach puts a RectTransform in place of the plain Transform at components[0], so
		// loginText.transform is this 150 by 80 rect, from which LeanTween.size starts its tweens.
		google.loginText.AddComponent<RectTransform>().sizeDelta = new Vector2(150, 80);

		Console.SetOut(console);
	}

	static GameObject Obj(string name, bool active = true)
	{
		// The constructor adds the object to Engine.objects, active, with a Transform.
		GameObject go = new GameObject(name);
		// With true this does nothing, as the object is already active; false hides it and stops
		// its coroutines.
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, bool active = true) where T : Component, new()
	{
		// The object is hidden before the component arrives, so a behaviour on a hidden object
		// gets no OnEnable until it is shown.
		return Obj(name, active).AddComponent<T>();
	}

	static T Asset<T>(string name) where T : UnityEngine.Object, new()
	{
		// Object.ToString returns the name, so log lines show it, e.g. "skybox skybox2".
		return new T { name = name };
	}

	// Named after the array and the index: world3 is world[3].
	static T[] Assets<T>(string name, int count) where T : UnityEngine.Object, new()
	{
		// Assets<Sprite>("world", 8) gives world0 through world7.
		return Enumerable.Range(0, count).Select(i => Asset<T>(name + i)).ToArray();
	}
}
