/*
 * Drives the interactive objects around the player that the "Start" scene builds: the inventory
 * panel and equip menu, the search area, pickups, doors and stairs, the clock and fireplace, and
 * the two puzzle scenes. Most objects are tagged "action", reached through action(), and retag
 * themselves "Untagged" once used. A saved PlayerPrefs flag makes a fresh copy of a used object
 * remove or retag itself on its first frame. Puzzle scenes are registered as builder callbacks, so
 * the test keeps references to the parts they create.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InteractionTests : GameTest {
	[Fact]
	public void InventoryShowsHeldItemsAndEquips() {
		// Item 7 is saved under "syozisuu7" before the player exists, so the inventory starts out
		// holding one.
		PlayerPrefs.SetInt("syozisuu7", 1);
		var p = Player();
		var items = p.GetComponent<Item_List>();
		var panel = Add<itempanel>("items");
		panel.Player = items;
		// Thirteen entries, one per item index, all hidden at first; itemHyouzi shows only the
		// held ones.
		panel.d = Enumerable.Range(0, 13).Select(i => new GameObject("entry" + i)).ToArray();
		foreach (var entry in panel.d) entry.SetActive(false);
		var label = Add<syozisuu>("count");
		label.script = items;
		label.e = On<Text>(label);
		label.item_number = 7;
		Step();
		panel.itemHyouzi();
		Assert.True(panel.d[7].activeSelf);
		Assert.False(panel.d[1].activeSelf);
		Assert.Equal("1", label.e.text);
		var choice = Add<weapon_sentaku>("choice");
		choice.player = p.gameObject;
		choice.message = On<Text>(choice);
		// Weapon picks the choice, and Click then Click2 confirm it. The knife gets equipped,
		// while "KYUKYUYAKU" is used up: its count drops to 0 and entry 7 hides.
		choice.Weapon("NAIFU");
		choice.Click();
		choice.Click2();
		Assert.True(p.naifu && p.weapon_naifu.activeSelf);
		Assert.Equal("I was equipped.", choice.message.text);
		choice.Weapon("KYUKYUYAKU");
		choice.Click();
		choice.Click2();
		Step();
		Assert.Equal("used it.", choice.message.text);
		Assert.Equal(0, PlayerPrefs.GetInt("syozisuu7"));
		Assert.Equal("0", label.e.text);
		Assert.False(panel.d[7].activeSelf);
	}

	/// <summary>
	/// Tagged "action" with a collider the search area can see, and an effect prefab left behind
	/// once it is searched.
	/// </summary>
	static actiontest Searchable() {
		var box = Add<actiontest>("box");
		box.tag = "action";
		box.destroy_effect = EngineHost.Prefab("sparkle");
		On<BoxCollider>(box);
		return box;
	}

	[Fact]
	public void SearchAreaShowsTheButtonAndActionReachesTheObject() {
		var p = Player();
		var area = GameObject.Find("action_seartharea").GetComponent<c>();
		var box = Searchable();
		area.actioncancel();
		area.SendMessage("OnTriggerStay", Col("Untagged"));
		Assert.False(area.actionbutton.enabled);
		area.SendMessage("OnTriggerStay", box.GetComponent<Collider>());
		Assert.True(area.actionbutton.enabled && area.actionpanel.enabled);
		area.SendMessage("OnTriggerExit", box.GetComponent<Collider>());
		Assert.False(area.actionbutton.enabled || area.actionpanel.enabled);
		// Re-entering arms the area again. The player's action message then fires the "action"
		// trigger and destroys the box, leaving a "sparkle" clone and hiding the button.
		area.SendMessage("OnTriggerStay", box.GetComponent<Collider>());
		p.SendMessage("action");
		Step();
		Assert.Contains("action", p.Controller.triggers);
		Assert.False(box || area.actionbutton.enabled);
		Assert.True(Exists("sparkle(Clone)"));
	}

	[Fact]
	public void PickingUpAnItemCountsItAndSaysSo() {
		var p = Player();
		var ammo = Add<item>("ammo");
		ammo.tag = "action";
		ammo.itemnumber = 3;
		ammo.tama = true;
		ammo.flag_number = 12;
		ammo.message = "Bullets.";
		ammo.otonotane = Scenes.SoundSeed();
		Step();
		// Flag 12 is saved at once, while the count, the message and the removal wait about half a
		// second. With tama set, one pickup leaves Syozisuu[3] at 6.
		ammo.action();
		Assert.Equal("Untagged", ammo.tag);
		Assert.Equal(12, PlayerPrefs.GetInt("flag12"));
		Run(0.52f);
		Assert.Equal(6, p.GetComponent<Item_List>().Syozisuu[3]);
		Assert.Equal("Bullets.", Shown);
		Assert.True(Exists("otonotane(Clone)"));
		Assert.False(ammo);
		Run(1.5f);
		Assert.Equal("", Shown);
		Assert.False(Exists("otonotane(Clone)"));
		// A new item carrying the already saved flag 12 removes itself on its first frame.
		var again = Add<item>("ammo");
		again.flag_number = 12;
		Step();
		Assert.False(again);
	}

	/// <summary>
	/// Loads "Room2" and places the player on "door2" at (5, 0, 7). key decides whether item 4 is
	/// needed. SE1 and message1 belong to opening, SE2 and message2 to the locked case.
	/// </summary>
	static doortest Door(bool key) {
		EngineHost.RegisterScene("Room2", () => new GameObject("door2").transform.position = new Vector3(5, 0, 7));
		var door = Add<doortest>("door");
		door.tag = "action";
		door.anime = On<Animation>(door);
		door.Sound = On<AudioSource>(door);
		door.SE1 = new AudioClip("open");
		door.SE2 = new AudioClip("locked");
		door.load = true;
		door.sceneName = "Room2";
		door.posi_name = "door2";
		door.key = key;
		door.item_number = 4;
		door.message1 = "Unlocked.";
		door.message2 = "Locked.";
		return door;
	}

	[Fact]
	public void DoorOpensOnceAndLeadsToTheNextRoom() {
		var p = Player();
		var door = Door(false);
		door.action();
		door.action();
		Assert.True(door.anime.isPlaying);
		Assert.Equal(1, Played(door.Sound, door.SE1));
		Assert.Equal("Untagged", door.tag);
		Assert.True(GameObject.Find("loadPanel").GetComponent<loading>().loadgamen);
		// The load follows the loading panel: not done at 0.96 s, done by 1.02 s, and the player
		// is placed one frame later.
		Run(0.96f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.06f);
		Assert.Equal("Room2", Application.loadedLevelName);
		Step();
		Assert.Equal(5, p.transform.position.x);
	}

	[Fact]
	public void KeyedDoorOpensOnlyWithItsItem() {
		var p = Player();
		var door = Door(true);
		// Without item 4 the door shows "Locked.", plays SE2 and loads nothing. Once one is held,
		// the next action opens it.
		door.action();
		Assert.Equal("Locked.", Shown);
		Assert.Equal(1, Played(door.Sound, door.SE2));
		Run(1.1f);
		Assert.Equal("", Application.loadedLevelName);
		p.GetComponent<Item_List>().Syozisuu[4] = 1;
		door.action();
		Assert.Equal("Unlocked.", Shown);
		Run(1.1f);
		Assert.Equal("Room2", Application.loadedLevelName);
		Assert.Equal(7, p.transform.position.z);
	}

	[Fact]
	public void StairsLoadAtOnceForThePlayerOnly() {
		var p = Player();
		Door(false);
		// Door(false) only registers "Room2" here. Stairs ignore an "enemy" collider and load on
		// the next frame, with no fade, for the player's CharacterController.
		var stairs = Add<kaidan>("stairs");
		stairs.sceneName = "Room2";
		stairs.posi_name = "door2";
		stairs.SendMessage("OnTriggerEnter", Col("enemy"));
		Step();
		Assert.Equal("", Application.loadedLevelName);
		stairs.SendMessage("OnTriggerEnter", p.characon);
		Step();
		Assert.Equal("Room2", Application.loadedLevelName);
		Step();
		Assert.Equal(5, p.transform.position.x);
	}

	[Theory]
	[InlineData(typeof(clock_start), 8, 9, 2)]
	[InlineData(typeof(danro), 6, 5, 3)]
	public void ClockAndFireplaceNeedTheirItem(Type type, int needed, int given, int flag) {
		// Each row gives the item the object needs, the item it gives and the flag it saves. The
		// clock needs 8, gives 9 and saves 2; the fireplace needs 6, gives 5 and saves 3.
		var items = Player().GetComponent<Item_List>();
		var thing = new GameObject("thing") { tag = "action" };
		dynamic s = thing.AddComponent(type);
		s.message1 = "m1";
		s.message2 = "m2";
		s.message3 = "m3";
		s.otonotane = Scenes.SoundSeed();
		// Without the item it shows message2 and stays "action". With the item it shows message1
		// and retags at once. About a second later come message3, the given item, the saved flag
		// and the sound clone.
		s.action();
		Assert.Equal("m2", Shown);
		Assert.Equal("action", thing.tag);
		items.Syozisuu[needed] = 1;
		s.action();
		Assert.Equal("m1", Shown);
		Assert.Equal("Untagged", thing.tag);
		Run(1.02f);
		Assert.Equal("m3", Shown);
		Assert.Equal(1, items.Syozisuu[given]);
		Assert.Equal(flag, PlayerPrefs.GetInt("flag" + flag));
		Assert.True(Exists("otonotane(Clone)"));
		var used = new GameObject("used") { tag = "action" };
		used.AddComponent(type);
		Step();
		Assert.Equal("Untagged", used.tag);
	}

	/// <summary>
	/// A puzzle scene root with a hidden "kabe" image. Solving the puzzle enables kabe, and the
	/// root is destroyed about half a second later.
	/// </summary>
	static (GameObject root, Image kabe) Closable(string name) {
		var root = Scenes.Add<pazul_scene>(name).gameObject;
		var kabe = Scenes.Add<Image>("kabe", root.transform);
		kabe.enabled = false;
		return (root, kabe);
	}

	[Fact]
	public void ColourPanelsOpenTheWall() {
		var p = Player();
		var stick = GameObject.Find("MobileSingleStickControl").GetComponent<Canvas>();
		var start = Add<pazul_start>("pazul_start");
		start.tag = "action";
		var paint = Add<panelchange>("paint");
		paint.panelcolor = On<Image>(paint);
		paint.flag_number = 1;
		paint.blu = true;
		var panels = new pazul[9];
		pazul_panel puzzle = null;
		GameObject root = null;
		EngineHost.RegisterScene("pazul", () => {
			Image kabe;
			(root, kabe) = Closable("pazul");
			for (int i = 0; i < 9; i++) {
				panels[i] = Scenes.Add<pazul>("panel" + i, root.transform);
				panels[i].Colorpanel = On<Image>(panels[i]);
				// Panel i is solved after i % 4 clicks. Clicks cycle the colour: one gives red,
				// two blue, three black, so a full cycle is four clicks.
				panels[i].seikai = i % 4;
			}
			puzzle = Scenes.Add<pazul_panel>("check", root.transform);
			puzzle.Panel = panels;
			puzzle.kabe = kabe;
			puzzle.audi = On<AudioSource>(puzzle);
			puzzle.flag_number = 1;
		});
		start.action();
		Step();
		Assert.False(stick.enabled);
		Assert.True(p.GetComponent<time>().stop);
		for (int i = 0; i < 9; i++) for (int n = 0; n < i % 4; n++) panels[i].click();
		// Panel 4's answer is 0, so one stray click leaves it red and the wall shut. Three more
		// make four, a full cycle, and the puzzle solves: one sound, flag 1 saved, the stick and
		// time restored.
		panels[4].click();
		Step();
		Assert.Equal(Color.blue, panels[2].Colorpanel.color);
		Assert.Equal(Color.black, panels[3].Colorpanel.color);
		Assert.Equal(Color.red, panels[4].Colorpanel.color);
		Assert.False(puzzle.kabe.enabled);
		Assert.Equal(Color.white, paint.panelcolor.color);
		for (int n = 0; n < 3; n++) panels[4].click();
		Step();
		Assert.True(puzzle.kabe.enabled);
		Assert.Single(puzzle.audi.played);
		Assert.Equal(1, PlayerPrefs.GetInt("flag1"));
		Assert.True(stick.enabled);
		Assert.False(p.GetComponent<time>().stop);
		// One frame later the start object retags itself. The paint panel, also on flag 1 with blu
		// set, turns blue.
		Step();
		Assert.Equal("Untagged", start.tag);
		Assert.Equal(Color.blue, paint.panelcolor.color);
		Run(0.52f);
		Assert.False(root);
	}

	[Fact]
	public void FourDialsOpenTheLockBox() {
		var p = Player();
		var box = Add<lock_box>("lock_box");
		box.tag = "action";
		var dials = new lock_num[4];
		lock_ lockScript = null;
		GameObject root = null;
		EngineHost.RegisterScene("clock", () => {
			Image kabe;
			(root, kabe) = Closable("clock");
			for (int i = 0; i < 4; i++) {
				dials[i] = Scenes.Add<lock_num>("dial" + i, root.transform);
				dials[i].bangou = On<Text>(dials[i]);
				dials[i].number2 = 2 + i;
			}
			lockScript = Scenes.Add<lock_>("lock", root.transform);
			lockScript.number = dials;
			lockScript.kabe = kabe;
			lockScript.audi = On<AudioSource>(lockScript);
			lockScript.flag_number = 4;
			lockScript.message = "A key was inside.";
			lockScript.otonotane = Scenes.SoundSeed();
		});
		box.action();
		Step();
		Assert.False(GameObject.Find("MobileSingleStickControl").GetComponent<Canvas>().enabled);
		// Nine clicks wrap dial 0 round until it reads "1".
		for (int i = 0; i < 9; i++) dials[0].Click();
		Step();
		Step();
		Assert.Equal("1", dials[0].bangou.text);
		// These clicks leave dial 3 at "4" with the box still shut. Its next click completes the
		// code: kabe is enabled, flag 4 saved, the message shown and item 4 given.
		for (int i = 0; i < 4; i++) for (int n = 0; n < (i == 3 ? 3 : i + 1); n++) dials[i].Click();
		Step();
		Assert.Equal("4", dials[3].bangou.text);
		Assert.False(lockScript.kabe.enabled);
		dials[3].Click();
		Step();
		Assert.True(lockScript.kabe.enabled);
		Assert.Equal(4, PlayerPrefs.GetInt("flag4"));
		Assert.Equal("A key was inside.", Shown);
		Assert.Equal(1, p.GetComponent<Item_List>().Syozisuu[4]);
		Assert.True(Exists("otonotane(Clone)"));
		Step();
		Assert.Equal("Untagged", box.tag);
		Run(0.52f);
		Assert.False(root);
	}
}
