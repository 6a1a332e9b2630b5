/*
 * Exercises world objects: the game clock, the ending, search cameras and letterboxing, flag
 * triggers and flag-driven animations, the flag managers, the ad and small behaviours. Flags set
 * in PlayerPrefs are named "flag" plus the number and hold that number; FlagManager keeps a bool
 * array instead.
 */
using System;
using System.IO;
using NendUnityPlugin.AD;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : GameTest {
	[Fact]
	public void GameTimeStandsStillWhileTheMenuIsClosedOrStopped() {
		var clock = Player().GetComponent<time>();
		GameObject.Find("messagePanel").SendMessage("Message", "Hello.");
		// With the menu disabled, timeScale is 0 and the message stays; stop freezes it too. Once
		// time runs again, the message clears within 1.56 s.
		clock.menu.enabled = false;
		Run(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Hello.", Shown);
		clock.menu.enabled = true;
		clock.stop = true;
		Run(2);
		Assert.Equal("Hello.", Shown);
		clock.stop = false;
		Run(1.56f);
		Assert.Equal("", Shown);
		EngineHost.RegisterScene("menu", () => new GameObject("menuPanel"));
		// Click_re loads "menu" additively, so the player remains.
		Add<test>("menuButton").Click_re();
		Step();
		Assert.True(Exists("menuPanel") && Exists("Mr.Max_kun"));
	}

	[Fact]
	public void GoalShowsTheEndingThenTheTitle() {
		var end = Add<endmessage>("messagePanel2");
		end.messa = On<Text>(end);
		end.endpanel = Add<Image>("endpanel");
		end.messa.enabled = end.endpanel.enabled = false;
		end.audi = On<AudioSource>(end);
		end.SE = new AudioClip("type");
		end.SE2 = new AudioClip("closing");
		var goal = Add<goal>("goal");
		// Only "Player" starts the ending. The closing sound plays by 2.26 s, "The end" shows by
		// about 3 s and the title loads by about 4.5 s.
		goal.SendMessage("OnTriggerEnter", Col("enemy"));
		Assert.False(end.messa.enabled);
		goal.SendMessage("OnTriggerEnter", Col("Player"));
		Assert.True(end.messa.enabled && end.endpanel.enabled);
		Run(2.26f);
		Assert.Equal("You could go out to the ground safely.", end.messa.text);
		Assert.Equal(1, Played(end.audi, end.SE2));
		Run(0.7f);
		Assert.Equal("The end", end.messa.text);
		Run(1.54f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void SearchCameraFollowsThePlayerAndCamerasLetterbox() {
		var p = Player();
		var search = Add<SearchCamera>("search");
		search.searchTag = "Player";
		search.TargetCamera = Add<Camera>("cam2");
		search.TargetCamera.enabled = false;
		search.cam_trans = search.TargetCamera.transform;
		Step();
		// Only the player enables the target camera and hands it to cam_trans2; leaving disables
		// it.
		search.SendMessage("OnTriggerEnter", Col("enemy"));
		Assert.False(search.TargetCamera.enabled);
		search.SendMessage("OnTriggerEnter", p.characon);
		Assert.True(search.TargetCamera.enabled);
		Assert.Equal(search.cam_trans, p.cam_trans2);
		search.SendMessage("OnTriggerExit", p.characon);
		Assert.False(search.TargetCamera.enabled);
		var switcher = Add<cameratest>("switch");
		switcher.cam = search.TargetCamera;
		switcher.On();
		Assert.True(switcher.cam.enabled);
		switcher.Off();
		Assert.False(switcher.cam.enabled);
		// At 1920×1080 the viewport is 0.75 wide at x 0.125, which is (1 − 0.75) / 2. A square
		// screen gets bands top and bottom instead.
		Screen.SetResolution(1920, 1080, true);
		var wide = On<AspectUtility>(Add<Camera>("wide")).GetComponent<Camera>().rect;
		Assert.Equal((0.125, 0.75), (Math.Round(wide.x, 4), Math.Round(wide.width, 4)));
		Screen.SetResolution(1000, 1000, true);
		var square = On<AspectUtility>(Add<Camera>("square")).GetComponent<Camera>().rect;
		Assert.Equal((0.125, 0.75, 0f), (Math.Round(square.y, 4), Math.Round(square.height, 4), square.x));
	}

	[Fact]
	public void TriggerFlagsAndTheBookshelf() {
		var trigger = Add<ontrigger_flag>("trigger");
		trigger.flag_number = 5;
		var shelf = Add<hondana>("shelf");
		shelf.flag_number = 5;
		shelf.ani = On<Animation>(shelf);
		Step();
		// Only the player saves flag 5, which starts the shelf's animation. A new trigger then
		// finds the flag set and removes itself.
		trigger.SendMessage("OnTriggerEnter", Col("enemy"));
		Step();
		Assert.False(shelf.ani.isPlaying);
		trigger.SendMessage("OnTriggerEnter", Col("Player"));
		Step();
		Assert.Equal(5, PlayerPrefs.GetInt("flag5"));
		Assert.True(shelf.ani.isPlaying);
		var again = Add<ontrigger_flag>("trigger");
		again.flag_number = 5;
		Step();
		Assert.False(again);
	}

	/// <summary>
	/// x is the position taken if the flag is already set; script_destroy removes the whole object
	/// instead.
	/// </summary>
	static animationPlay Fence(int flag, bool scriptDestroy) {
		var fence = Add<animationPlay>("fence");
		fence.transform.position = new Vector3(1, 2, 3);
		fence.flag_number = flag;
		fence.script_destroy = scriptDestroy;
		fence.x = 4;
		On<Animation>(fence);
		On<AudioSource>(fence);
		fence.tane = EngineHost.Prefab("tane");
		fence.timer = 0.5f;
		fence.ani_speed = 2;
		return fence;
	}

	[Fact]
	public void AnimationPlaysOnceItsFlagIsSetThenLeavesItsSeed() {
		var fence = Fence(7, false);
		var ani = fence.GetComponent<Animation>();
		var sound = fence.GetComponent<AudioSource>();
		Run(0.5f);
		Assert.False(ani.isPlaying);
		// The clip named after the object plays at speed 2 with sound. After timer (0.5 s) it
		// stops, leaves a tane clone at the fence and removes its component.
		PlayerPrefs.SetInt("flag7", 7);
		Step();
		Assert.True(ani.isPlaying && sound.isPlaying);
		Assert.Equal(2, ani["fence"].speed);
		Run(0.5f);
		Assert.False(ani.isPlaying || sound.isPlaying);
		Assert.Equal(1, GameObject.Find("tane(Clone)").transform.position.x);
		Assert.Equal(0, fence.tane.transform.position.x);
		Assert.Null(fence.GetComponent<animationPlay>());
		var done = Fence(7, false);
		var gone = Fence(7, true);
		Step();
		Assert.Equal(4, done.transform.position.x);
		Assert.False(gone.gameObject);
	}

	[Fact]
	public void AnimationPlay2RunsForthThenBack() {
		// The player's trigger plays "open" forward. At the end the clip rests at its length and a
		// tane clone sits at the gate. After On() the speed is -1.
		var gate = Add<animationPlay2>("gate");
		gate.animation_name = "open";
		var ani = On<Animation>(gate);
		ani["open"].length = 0.5f;
		var sound = On<AudioSource>(gate);
		gate.tane = EngineHost.Prefab("tane");
		gate.transform.position = new Vector3(3, 0, 0);
		Step();
		gate.SendMessage("OnTriggerEnter", Col("enemy"));
		Step();
		Assert.False(ani.isPlaying);
		gate.SendMessage("OnTriggerEnter", Col("Player"));
		Step();
		Assert.True(ani.isPlaying && sound.isPlaying);
		Run(0.5f);
		Assert.False(ani.isPlaying);
		Assert.Equal(3, GameObject.Find("tane(Clone)").transform.position.x);
		Assert.Equal(0.5f, ani["open"].time);
		gate.On();
		Step();
		Assert.Equal(-1, ani["open"].speed);
	}

	[Fact]
	public void FlagManagerKeepsOneInstanceAndItsFlags() {
		// With flag 0 true the lift rises about 0.25 in 0.1 s. A duplicate FlagManager is removed.
		// After ResetFlags, a lift sinks 0.05 in one frame.
		var flags = FlagManager.Instance;
		flags.flags[0] = true;
		var lift = Add<SampleMoveObject>("lift");
		Run(0.1f);
		Assert.InRange(lift.transform.position.y, 0.249f, 0.251f);
		Load("Room2");
		Add<FlagManager>("copy");
		Step();
		Assert.Single(UnityEngine.Object.FindObjectsOfType<FlagManager>());
		Assert.True(FlagManager.Instance == flags && flags.flags[0]);
		flags.ResetFlags();
		var sinking = Add<SampleMoveObject>("sinking");
		Step();
		Assert.Equal(-0.05f, sinking.transform.position.y);
		var saver = Add<Flag_manager>("saver");
		saver.flagsuu = 2;
		PlayerPrefs.SetInt("flag1", 1);
		PlayerPrefs.SetInt("flag2", 2);
		saver.save();
		Assert.Equal(1, PlayerPrefs.GetInt("flag_save1"));
		Assert.Equal(0, PlayerPrefs.GetInt("flag_save2"));
	}

	[Fact]
	public void AdLoadsAtStartAndShowsOnClick() {
		// A click before Start shows nothing. Start loads the ad with its spot id, and a later
		// click shows it.
		var ad = Add<NendUnity2>("ad");
		ad.SendMessage("Click");
		Assert.Equal(0, NendAdInterstitial.Instance.shown);
		Step();
		Assert.Equal("YOUR_NEND_SPOT_ID", NendAdInterstitial.Instance.spotId);
		ad.SendMessage("Click");
		Assert.Equal(1, NendAdInterstitial.Instance.shown);
	}

	[Fact]
	public void SmallBehaviours() {
		// Height 2, scale 3 and a y turn of 90 degrees, so forward is +x. Kesu destroys the
		// object.
		var spin = Add<Kaitensurudake1>("spin");
		spin.takasa = 2;
		spin.size = 3;
		spin.y = 90;
		Step();
		Assert.Equal(2, spin.transform.position.y);
		Assert.Equal(3, spin.transform.localScale.x);
		Assert.InRange(spin.transform.forward.x, 0.99f, 1.01f);
		spin.Kesu();
		Step();
		Assert.False(spin);
		var jingle = Add<triggeredAudio>("jingle");
		On<AudioSource>(jingle);
		jingle.winner = new AudioClip("winner");
		jingle.SendMessage("OnTriggerEnter", Col("enemy"));
		Assert.Equal(1, Played(jingle.GetComponent<AudioSource>(), jingle.winner));
		// Console output is captured to read what aaa writes when the player touches it.
		var log = new StringWriter();
		var stdout = Console.Out;
		Console.SetOut(log);
		Add<aaa>("a").SendMessage("OnTriggerEnter", Col("Player"));
		Console.SetOut(stdout);
		Assert.Contains("uhuhlkl;jhgfhjkl", log.ToString());
	}
}
