/*
 * Covers the title screen, the opening text, the first room, the loading panel and the objects
 * kept across scene loads. Load runs one frame after each level load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void NewGameFadesOutClearsThePrefsAndLoadsTheOpening() {
		Load("title");
		Step();
		var t = Object.FindObjectOfType<title>();
		Assert.False(t.loadgame.activeSelf);
		PlayerPrefs.SetInt("syozisuu4", 1);
		// The panel fades to about 0.5 alpha at 0.5 s with one sound. By 0.82 s "Newgame" loads
		// and the saved items are cleared.
		t.NewGameClick();
		Run(0.5f);
		Assert.InRange(t.panel.color.a, 0.45f, 0.55f);
		Assert.Single(t.audi.played);
		Assert.Equal("title", Application.loadedLevelName);
		Run(0.32f);
		Assert.Equal("Newgame", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("syozisuu4"));
	}

	[Fact]
	public void LoadGameIsOfferedOnceAGameBeganAndKeepsThePrefs() {
		// A saved flag 30 shows the load button, and loading keeps the prefs.
		PlayerPrefs.SetInt("flag30", 30);
		Load("title");
		Step();
		var t = Object.FindObjectOfType<title>();
		Assert.True(t.loadgame.activeSelf);
		t.LoadGameClick();
		Run(0.82f);
		Assert.Equal("Heya", Application.loadedLevelName);
		Assert.Equal(30, PlayerPrefs.GetInt("flag30"));
	}

	[Fact]
	public void NendStaysOnlyOnTheTitle() {
		// A nend added outside the title is destroyed; one added after the title loads stays.
		var away = Add<nend>();
		Step();
		Load("title");
		var kept = Add<nend>();
		Run(0.1f);
		Assert.False(away);
		Assert.True(kept);
	}

	[Fact]
	public void OpeningTextTypesOutThenStartsTheGame() {
		Load("Newgame");
		var m = Object.FindObjectOfType<titlemessage>();
		// The text types out with 14 sounds. Flag 30 is saved only as "Heya" loads.
		Run(0.16f);
		Assert.Equal("When", m.messa.text);
		Run(2.1f);
		Assert.Equal("I was in a strange room", m.messa.text);
		Assert.Equal(14, m.audi.played.Count);
		Assert.Equal(0, PlayerPrefs.GetInt("flag30"));
		Run(1.52f);
		Assert.Equal("Heya", Application.loadedLevelName);
		Assert.Equal(30, PlayerPrefs.GetInt("flag30"));
	}

	[Fact]
	public void RoomAddsThePlayerOnceAndStandsItOnStart() {
		Load("Heya");
		// The action button hides after a frame, and the player stands at (2, 0, 3). A second load
		// keeps one player and one loading panel.
		var button = GameObject.Find("actionbutton").GetComponent<Button>();
		var player = GameObject.Find("Mr.Max_kun");
		Assert.True(button.enabled);
		Step();
		Assert.False(button.enabled);
		Assert.False(GameObject.Find("loadPanel").GetComponent<loading>().loadgamen);
		Assert.Equal(2, player.transform.position.x);
		Assert.Equal(3, player.transform.position.z);
		Load("Heya");
		Step();
		Assert.Single(Object.FindObjectsOfType<PlayerMove>());
		Assert.Single(Object.FindObjectsOfType<loading>());
	}

	[Fact]
	public void LoadingPanelFadesInAndOut() {
		var p = Player();
		var panel = GameObject.Find("loadPanel").GetComponent<loading>();
		// loadoff hides both images after about 1 s, and loadon fades the panel to half alpha in
		// 0.2 s.
		panel.loadoff();
		Run(0.98f);
		Assert.True(panel.te.enabled);
		Run(0.04f);
		Assert.False(panel.load.enabled || panel.te.enabled);
		panel.loadon();
		Run(0.2f);
		Assert.InRange(panel.load.color.a, 0.49f, 0.51f);
		Assert.True(panel.load.enabled && panel.te.enabled);
	}

	[Fact]
	public void KeptObjectsFollowThePlayerToTheNamedSpotUntilTheTitle() {
		var p = Player();
		EngineHost.RegisterScene("Room2", () => new GameObject("door2").transform.position = new Vector3(5, 0, 7));
		// The player appears on the named spot, and loading the title destroys it along with the
		// message panel.
		p.SendMessage("SceneIdouPosition", "door2");
		Load("Room2");
		Step();
		Assert.Equal(5, p.transform.position.x);
		Assert.Equal(7, p.transform.position.z);
		Assert.True(Exists("messagePanel"));
		Load("title");
		Step();
		Assert.False(p);
		Assert.False(Exists("messagePanel"));
	}
}
