/*
 * Checks the player's walking, attacks, damage and death, then the second controller, the monster
 * and the weapon hit boxes. Most assertions are time windows: a hit box or flag is checked just
 * before and just after its expected change. Random.InitState fixes the draws that pick a weapon
 * or remove a monster.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PlayerTests : GameTest {
	[Fact]
	public void StickWalksAlongTheCameraWithFootsteps() {
		var p = Player();
		// With the camera facing +x, full forward stick walks along x, about 2 units in 0.74 s
		// with two SE3 footsteps. A 0.1 push moves nothing sideways, but the player still sinks.
		p.cam_trans.rotation = Quaternion.Euler(0, 90, 0);
		float y = p.transform.position.y;
		CrossPlatformInputManager.SetAxis("Vertical", 0.1f);
		Run(0.5f);
		Assert.Equal(Vector3.zero.x, p.transform.position.x);
		Assert.Equal(0, p.transform.position.z);
		Assert.True(p.transform.position.y < y);
		CrossPlatformInputManager.SetAxis("Vertical", 1);
		Run(0.74f);
		Assert.InRange(p.transform.position.x, 1.8f, 2.2f);
		Assert.InRange(p.transform.position.z, 0, 0.3f);
		Assert.InRange(p.transform.forward.x, 0.99f, 1.01f);
		Assert.Equal(2, Played(p.audi, p.SE3));
		var other = Add<Camera>("cam2").transform;
		// The camera change waits until the stick is released.
		p.SendMessage("Camerachange", other);
		Step();
		Assert.NotEqual(other, p.cam_trans);
		CrossPlatformInputManager.SetAxis("Vertical", 0);
		Step();
		Assert.Equal(other, p.cam_trans);
	}

	[Fact]
	public void NothingMovesWhileStopped() {
		var p = Player();
		p.SendMessage("NAIFU");
		p.stop = true;
		CrossPlatformInputManager.SetAxis("Horizontal", 1);
		Run(0.5f);
		Assert.Equal(0, p.transform.position.x);
		Assert.DoesNotContain(p.SE3, p.audi.played);
	}

	[Fact]
	public void KnifeOpensItsHitBoxAfterTheRelease() {
		var p = Player();
		// Holding fire2 sets "naifu_set" and stops the player. The release fires "attack_naifu"
		// and SE1. The hit box is closed 0.14 s later, open at 0.24 s, and closed again with stop
		// cleared by 0.58 s.
		p.SendMessage("NAIFU");
		CrossPlatformInputManager.SetButtonDown("fire2");
		Step();
		Assert.True(p.Controller.GetBool("naifu_set") && p.stop);
		CrossPlatformInputManager.SetButtonUp("fire2");
		Step();
		Assert.Contains("attack_naifu", p.Controller.triggers);
		Assert.Equal(1, Played(p.audi, p.SE1));
		Run(0.14f);
		Assert.False(p.naifu_attackarea.enabled);
		Run(0.1f);
		Assert.True(p.naifu_attackarea.enabled);
		Run(0.34f);
		Assert.False(p.naifu_attackarea.enabled || p.stop);
	}

	[Fact]
	public void GunFiresARoundThenClicksEmpty() {
		var p = Player();
		var items = p.GetComponent<Item_List>();
		// One round: the shot uses it, shows the effect for under 0.6 s and spawns one gun_attack.
		// A second shot only plays SE7. Refilling item 3 sets tama again.
		items.Syozisuu[3] = 1;
		p.SendMessage("HANDGAN");
		Step();
		Assert.True(p.tama);
		Attack();
		Assert.Equal(0, items.Syozisuu[3]);
		Assert.True(p.gun_effect.activeSelf);
		Assert.Single(Object.FindObjectsOfType<gun_attack>());
		Assert.Equal(1, Played(p.audi, p.SE2));
		Assert.False(p.tama);
		Run(0.6f);
		Assert.False(p.gun_effect.activeSelf || p.stop);
		Attack();
		Assert.Equal(0, items.Syozisuu[3]);
		Assert.Equal(1, Played(p.audi, p.SE7));
		Assert.Single(Object.FindObjectsOfType<gun_attack>());
		items.Syozisuu[3] = 6;
		Step();
		Assert.True(p.tama);
	}

	[Fact]
	public void EnemyHitHurtsAndStunsAndMedicineHeals() {
		var p = Player();
		var items = p.GetComponent<Item_List>();
		items.Syozisuu[7] = 1;
		p.SendMessage("NAIFU");
		var enemy = Add<enemyattack>("claw");
		// Only the player's CharacterController takes the 3 damage: the life panel alpha becomes
		// about 0.09, and a stun ends between 0.5 and 0.62 s. "KYUKYUYAKU" then resets the damage
		// and uses up item 7.
		enemy.damage = 3;
		enemy.SendMessage("OnTriggerEnter", Col("enemy"));
		enemy.SendMessage("OnTriggerEnter", p.characon);
		Step();
		Assert.Equal(3, p.DamageRyou);
		Assert.InRange(p.lifepanel.color.a, 0.089f, 0.091f);
		Assert.True(Exists("damageEffect(Clone)"));
		Run(0.5f);
		Assert.True(p.stop);
		Run(0.12f);
		Assert.False(p.stop);
		p.SendMessage("KYUKYUYAKU");
		Step();
		Assert.Equal(0, p.DamageRyou);
		Assert.Equal(0, items.Syozisuu[7]);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void PlayerDiesAtMaxLifeAndTheTitleLoads() {
		var p = Player();
		// 10 damage kills; later damage stays at 10. SE6 plays between 1.9 and 2.1 s, and the
		// title loads by about 5.1 s without EventSystem.
		p.SendMessage("Damage", 10);
		Step();
		Assert.True(p.Deadpanel.enabled);
		Assert.Contains("dead", p.Controller.triggers);
		p.SendMessage("Damage", 1);
		Assert.Equal(10, p.DamageRyou);
		Run(1.9f);
		Assert.Equal(0, Played(p.audi, p.SE6));
		Run(0.2f);
		Assert.Equal(1, Played(p.audi, p.SE6));
		Run(3);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.False(Exists("EventSystem"));
		Run(0.1f);
		Assert.False(p);
	}

	[Fact]
	public void BloodSplattersFadeOverTheScreenAndGo() {
		Splatter<Blood_Splatter>();
		Splatter<BloodSplatter>();
	}

	/// <summary>
	/// One screen-wide GUI texture fades from alpha 1 to about 0.5 at 0.5 s and to 0 by 1.96 s. The
	/// component is gone by 2.02 s.
	/// </summary>
	static void Splatter<T>() where T : MonoBehaviour, new() {
		var s = Add<T>("blood");
		Step();
		var drawn = GUI.drawn.Single();
		Assert.Equal(Screen.width, drawn.rect.width);
		Assert.Equal(1, drawn.color.a);
		Run(0.5f);
		Assert.InRange(GUI.drawn.Single().color.a, 0.49f, 0.51f);
		Run(1.46f);
		Assert.Equal(0, GUI.drawn.Single().color.a);
		Run(0.06f);
		Assert.False(s);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void SecondControllerPicksAWeaponAndAttacks(int seed, bool knife) {
		// Seed 1 picks the knife and seed 0 the gun. Speed 2 at full stick covers about 2 units in
		// 1.02 s.
		Random.InitState(seed);
		var p = Add<PlayerMove2>("p2");
		p.Controller = On<Animator>(p);
		p.characon = On<CharacterController>(p);
		p.audi = On<AudioSource>(p);
		p.naifu_attackarea = Add<BoxCollider>("knife");
		p.gun_attackarea = Add<BoxCollider>("gun");
		p.weapon_naifu = new GameObject("weapon_naifu");
		p.weapon_gun = new GameObject("weapon_gun");
		p.gun_effect = new GameObject("gun_effect");
		p.speed = 2;
		CrossPlatformInputManager.SetAxis("Horizontal", 1);
		Run(1.02f);
		Assert.Equal(knife, p.naifu);
		Assert.InRange(p.transform.position.x, 1.99f, 2.01f);
		CrossPlatformInputManager.SetAxis("Horizontal", 0);
		CrossPlatformInputManager.SetButtonDown("fire2");
		Step();
		Assert.Equal(knife, p.weapon_naifu.activeSelf);
		Assert.Equal(!knife, p.weapon_gun.activeSelf);
		CrossPlatformInputManager.SetButtonUp("fire2");
		Step();
		// After the release, the chosen box is open at 0.24 s and still open at 0.50 s (knife) or
		// 0.46 s (gun). It is closed, with stop cleared, 0.1 s later.
		var box = knife ? p.naifu_attackarea : p.gun_attackarea;
		Run(0.24f);
		Assert.True(box.enabled);
		Run(knife ? 0.26f : 0.22f);
		Assert.True(box.enabled);
		Run(0.1f);
		Assert.False(box.enabled || p.stop);
	}

	static monstar_test Monster(int life) {
		Random.InitState(0);
		var m = Add<monstar_test>("monster");
		m.tag = "enemy";
		m.controller = On<Animator>(m);
		m.audi = On<AudioSource>(m);
		m.SE1 = new AudioClip("growl");
		m.Enemyattack = On<SphereCollider>(m);
		m.Enemyattack.enabled = false;
		m.blood = EngineHost.Prefab("blood");
		m.destroy_effect = EngineHost.Prefab("burst");
		m.life = life;
		return m;
	}

	[Fact]
	public void HalfTheMonstersLeaveOnAwake() {
		// Seed 1 removes the first monster. Monster reseeds with 0, so the second one stays.
		Random.InitState(1);
		var gone = Add<monstar_test>("monster");
		Assert.True(Monster(1));
		Step();
		Assert.False(gone);
	}

	[Fact]
	public void MonsterChasesAttacksAndDies() {
		var m = Monster(2);
		m.speed = 1;
		m.kyori = 1;
		m.stoptime = 1;
		m.attackhind = 1;
		m.attack_hazimari = 0.3f;
		m.attack_owari = 0.6f;
		var player = Col("Player");
		player.transform.position = new Vector3(5, 0, 0);
		var search = Add<SearchObject>("search");
		search.searchTag = "Player";
		search.messageTarget = m.gameObject;
		search.message = "Player_on";
		search.message2 = "Player_off";
		// Only a "Player" collider sends Player_on. The monster then walks about 1 unit in 1 s at
		// speed 1, facing +x.
		search.SendMessage("OnTriggerStay", Col("Untagged"));
		Run(0.5f);
		Assert.Equal(0, m.transform.position.x);
		search.SendMessage("OnTriggerStay", player);
		Run(1);
		Assert.InRange(m.transform.position.x, 0.95f, 1.01f);
		Assert.InRange(m.transform.forward.x, 0.99f, 1.01f);
		// Within kyori it triggers "attack" with one growl. The sphere opens between 0.2 and 0.4
		// s, closes by 0.7 s, and stop clears by 1.02 s.
		player.transform.position = new Vector3(1.5f, 0, 0);
		Step();
		Assert.Contains("attack", m.controller.triggers);
		Assert.Equal(1, Played(m.audi, m.SE1));
		Run(0.2f);
		Assert.False(m.Enemyattack.enabled);
		Run(0.2f);
		Assert.True(m.Enemyattack.enabled);
		Run(0.3f);
		Assert.False(m.Enemyattack.enabled);
		Run(0.32f);
		Assert.False(m.stop);
		search.SendMessage("OnTriggerExit", player);
		Assert.False(m.player_on);
		// With life 2, the first hit spills blood and the second triggers "dead". The object is
		// gone, with a burst, between 1.9 and 2.02 s.
		m.SendMessage("Damage", 1);
		Assert.True(Exists("blood(Clone)"));
		m.SendMessage("Damage", 1);
		Step();
		Assert.Contains("dead", m.controller.triggers);
		Run(1.9f);
		Assert.True(m);
		Run(0.12f);
		Assert.True(Exists("burst(Clone)"));
		Assert.False(m);
	}

	[Fact]
	public void WeaponsHurtOnlyEnemies() {
		var m = Monster(10);
		var knife = Add<naifu_attack>("knife");
		knife.damage = 2;
		knife.SendMessage("OnTriggerEnter", Col("wall"));
		knife.SendMessage("OnTriggerEnter", On<BoxCollider>(m));
		Assert.Equal(8, m.life);
		var bullets = new[] { Add<gun_attack>("b1"), Add<gun_attack>("b2"), Add<gun_attack>("b3") };
		foreach (var b in bullets) { b.rigid = On<Rigidbody>(b); b.damage = 1; }
		Step();
		// Bullets fly at 1500 along z and ignore a Player collider. An enemy hit takes 1 and, like
		// a wall, destroys the bullet. An unhit bullet lasts 0.96 to 1.0 s.
		Assert.Equal(1500, bullets[0].rigid.velocity.z);
		bullets[0].SendMessage("OnTriggerEnter", Col("Player"));
		bullets[0].SendMessage("OnTriggerEnter", m.GetComponent<Collider>());
		bullets[1].SendMessage("OnTriggerEnter", Col("wall"));
		Step();
		Assert.Equal(7, m.life);
		Assert.False(bullets[0] || bullets[1]);
		Run(0.94f);
		Assert.True(bullets[2]);
		Run(0.04f);
		Assert.False(bullets[2]);
		var crate = Add<damagetest>("crate");
		crate.destroy_effect = EngineHost.Prefab("splinters");
		var timed = Add<destroy>("fx");
		// The crate ignores "enemy", then breaks on "attack" after about 0.98 s.
		crate.SendMessage("OnTriggerEnter", Col("enemy"));
		crate.SendMessage("OnTriggerEnter", Col("attack"));
		Run(0.98f);
		Assert.True(Exists("splinters(Clone)") && timed);
		Assert.False(crate);
		Run(0.04f);
		Assert.False(timed);
	}
}
