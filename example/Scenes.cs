// The stand-in for the game's scene files: each builder creates a scene's objects and sets their
// fields as the scene file would. Clips and textures are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene builders keyed by the names the game passes to LoadLevel; EngineHost.Step runs each
/// builder when it reaches that queued load at the end of a frame.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Reset clears the registered scenes, so this must run again after each reset and before the
	/// first LoadLevel; an unregistered name still sets loadedLevelName but builds nothing.
	/// </summary>
	public static void Register() {
		EngineHost.RegisterScene("title", Title);
		EngineHost.RegisterScene("Newgame", Newgame);
		EngineHost.RegisterScene("Heya", Heya);
		EngineHost.RegisterScene("Start", Start);
	}

	/// <summary>
	/// The new object is active, so a MonoBehaviour's Awake runs inside AddComponent, before the
	/// builder sets its fields; Start runs only on the next stepped frame, after the fields are
	/// set. A null parent makes the object a root, which the next non-additive load destroys unless
	/// it is kept.
	/// </summary>
	public static T Add<T>(string name, Transform parent = null) where T : Component, new() {
		var g = new GameObject(name);
		g.transform.parent = parent;
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Find and the frame loop skip inactive objects, and Awake of their behaviours waits until
	/// SetActive(true).
	/// </summary>
	static GameObject Hidden(string name, Transform parent) {
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// A prefab is never active, so otonotane's Awake and updates run only on Instantiate clones,
	/// and each clone copies time = 1.
	/// </summary>
	public static GameObject SoundSeed() {
		var seed = EngineHost.Prefab("otonotane");
		seed.AddComponent<AudioSource>();
		seed.AddComponent<otonotane>().time = 1;
		return seed;
	}

	static void Title() {
		var t = Add<title>("title");
		t.panel = Add<Image>("Panel");
		t.panel.enabled = false;
		t.panel.color = new Color(0, 0, 0, 0);
		t.loadgame = Hidden("LoadGame", null);
		t.audi = t.gameObject.AddComponent<AudioSource>();
		t.SE = new AudioClip("decide");
	}

	static void Newgame() {
		var m = Add<titlemessage>("titlemessage");
		m.messa = m.gameObject.AddComponent<Text>();
		m.audi = m.gameObject.AddComponent<AudioSource>();
		m.SE = new AudioClip("type");
	}

	static void Heya() {
		Add<b>("b");
		new GameObject("Start").transform.position = new Vector3(2, 0, 3);
		var key = Add<item>("key");
		key.tag = "action";
		key.gameObject.AddComponent<BoxCollider>();
		key.itemnumber = 4;
		key.flag_number = 10;
		key.message = "I got a key.";
		key.otonotane = SoundSeed();
	}

	static void Start() {
		// Kill recurses into children, so on a scene load everything parented under UI shares the
		// fate of this root.
		var ui = Add<DontDestroy>("UI").transform;
		var menuCanvas = ui.gameObject.AddComponent<Canvas>();
		var panel = Add<message>("messagePanel", ui);
		panel.te = Add<Text>("messageText", panel.transform);
		var load = Add<loading>("loadPanel", ui);
		load.load = load.gameObject.AddComponent<Image>();
		load.te = Add<Text>("loadText", load.transform);
		var area = Add<c>("action_seartharea", ui);
		area.gameObject.AddComponent<BoxCollider>();
		area.actionbutton = Add<Button>("actionbutton", ui);
		area.actionpanel = Add<Image>("actionpanel", ui);
		Add<Canvas>("MobileSingleStickControl", ui);
		var evesys = new GameObject("EventSystem");

		var p = Add<PlayerMove>("Mr.Max_kun");
		var player = p.gameObject;
		player.tag = "Player";
		p.Controller = player.AddComponent<Animator>();
		p.characon = player.AddComponent<CharacterController>();
		p.audi = player.AddComponent<AudioSource>();
		p.speed = 3;
		p.SE1 = new AudioClip("knife"); p.SE2 = new AudioClip("gun"); p.SE3 = new AudioClip("step");
		p.SE4 = new AudioClip("hurt"); p.SE5 = new AudioClip("fall"); p.SE6 = new AudioClip("death");
		p.SE7 = new AudioClip("empty"); p.SE8 = new AudioClip("heal"); p.SE9 = new AudioClip("equip");
		p.cam_trans = p.cam_trans2 = Add<Camera>("Main Camera", p.transform).transform;
		p.naifu_attackarea = Add<BoxCollider>("naifu_attackarea", p.transform);
		p.naifu_attackarea.enabled = false;
		p.naifu_attackarea.tag = "attack";
		p.naifu_attackarea.gameObject.AddComponent<naifu_attack>().damage = 1;
		p.weapon_naifu = Hidden("weapon_naifu", p.transform);
		p.weapon_gun = Hidden("weapon_gun", p.transform);
		p.gun_effect = Hidden("gun_effect", p.transform);
		// Clone remaps fields that point at the prefab's own components, so each copy's AttackArea
		// and rigid point at that copy's collider and body.
		p.gun_attackarea = EngineHost.Prefab("gun_attackarea");
		p.gun_attackarea.tag = "attack";
		var bullet = p.gun_attackarea.AddComponent<gun_attack>();
		bullet.AttackArea = p.gun_attackarea.AddComponent<BoxCollider>();
		bullet.rigid = p.gun_attackarea.AddComponent<Rigidbody>();
		bullet.damage = 2;
		p.actionSearchaArea = area.gameObject;
		p.lifepanel = Add<Image>("lifepanel", ui);
		p.lifepanel.color = new Color(1, 0, 0, 0);
		p.Deadpanel = Add<Image>("Deadpanel", ui);
		p.Deadpanel.enabled = false;
		p.Deadpanel.color = new Color(0, 0, 0, 0);
		p.damageEffect = EngineHost.Prefab("damageEffect");
		// The texture is neither an array nor one of the prefab's components, so every clone
		// shares this one instance.
		p.damageEffect.AddComponent<Blood_Splatter>().bloodTexture = new Texture2D();
		p.loadpanel = load.load;
		p.evesys = evesys;
		// Thirteen zeroed slots; the key's itemnumber 4 is the index that Program reads.
		player.AddComponent<Item_List>().Syozisuu = new int[13];
		player.AddComponent<time>().menu = menuCanvas;
	}
}
