/*
 * Controls a player that persists across scenes. Each Update turns the cross-platform axes into
 * camera-relative movement through the CharacterController, turns a fire press into an aim pose
 * and the release into a knife or gun attack, and tints a red panel by DamageRyou. Reaching
 * MaxLife kills the player and loads the title scene five seconds later. The stop flag halts
 * movement and blocks new attacks; Invoke chains through a, b and c end each attack, action or hit
 * by clearing it.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class PlayerMove : MonoBehaviour {
	public Animator Controller;

	public float axisX;
	public float axisZ;


	public Vector3 inputDirection;
	public float speed;

	public CharacterController characon; 

	public Vector3 direction = Vector3.zero;

	public bool stop, stop2;

	public bool naifu;
	public BoxCollider naifu_attackarea;
	public GameObject weapon_gun;
	public bool gun;
	public GameObject weapon_naifu;
	public GameObject gun_effect;
	public GameObject gun_attackarea;

	public AudioSource audi;

	public AudioClip SE1,SE2,SE3,SE4,SE5,SE6,SE7,SE8,SE9;

	public Transform cam_trans;
	public Transform cam_trans2;

	public GameObject actionSearchaArea;

	public float DamageRyou;
	Vector3 Center;

	public Image lifepanel;

	public Image Deadpanel;
	bool dead;

	public GameObject damageEffect;//ダメージ食らったときにでるエフェクト

	float deadAlpha;

	int y;

	bool deadSEPlayed;//デッドSE用のフラグ

	public float sekankaku = 0.5f;//足音の間隔

	string Start_posi_name;//Startのオブジェクト名を検索かからせるﾉﾉ

	public GameObject Start_obj;//Start_Positionオブジェクトを置く用

	public bool tama;

	bool act;

	public float MaxLife = 10;

	public Image loadpanel;

	public GameObject evesys;//イベントシステム（シーン変更の際に破壊する用）

	float timer;

	/// <summary>
	/// The player survives scene loads until Update sees the title scene and destroys it.
	/// </summary>
	void Awake() {
		DontDestroyOnLoad(gameObject);
	}

	void Start () {
		Start_posi_name = "Start";//初めから存在するポジションの名前を格納
	}

	void Update () {

		if (Application.loadedLevelName == "title") {
			Destroy(gameObject);
		}

		// With healing of 5 and the 0..11 clamp, DamageRyou never goes negative, and the panel
		// alpha DamageRyou * 0.03 peaks at 0.33.
		DamageRyou = Mathf.Clamp (DamageRyou, 0, 11);

		// With no weapon and no action, stop is cleared every frame, so a hit does not freeze
		// movement.
		if (!gun && !naifu && !act) {
			stop = false;
		}

		// Start_obj is null on the first frame and after SceneIdouPosition, so the player is
		// placed at the object named Start_posi_name, which starts as "Start".
		if (Start_obj == null) {
			Start_obj = GameObject.Find (Start_posi_name);
			transform.gameObject.transform.position = Start_obj.transform.position;
			Debug.Log ("findfind");
		}


		//HPに変化で赤いパネルを表示させる

		lifepanel.color = new Color (lifepanel.color.r, lifepanel.color.g, lifepanel.color.b ,DamageRyou * 0.03f);

		// The dead flag lets this block run once; it schedules DeadSE at 2 seconds and Dead at 5.
		if (DamageRyou >= MaxLife && !dead) {
			Deadpanel.enabled = true;
			Controller.SetBool ("gun_set", false);
			Controller.SetBool ("naifu_set",false);
			dead = true;
			stop = true;
			Controller.SetTrigger("dead");
			audi.PlayOneShot (SE5);
			// Scheduled once, at the moment of death.
			Invoke ("DeadSE", 2);

			Invoke ("Dead",5);
		}
		if (dead) {
			deadAlpha = Mathf.Clamp (deadAlpha, 0, 0.3f);
			deadAlpha = deadAlpha + 0.1f * Time.deltaTime;
			Deadpanel.color = new Color (Deadpanel.color.r, Deadpanel.color.g, Deadpanel.color.b ,deadAlpha);
			Debug.Log (deadAlpha);
		}


		//攻撃
		if (CrossPlatformInputManager.GetButtonDown ("fire2") || Input.GetButtonDown("Fire1")) {
			// A press while free zeroes speed, shows the aim pose, sets stop to halt movement, and
			// clears stop2 so the release attacks.
			if (!stop && !dead) {//移動停止
				Controller.SetFloat ("speed", 0);
				if (naifu) {
					Controller.SetBool ("naifu_set", true);
				} 
				if (gun) {
					Controller.SetBool ("gun_set", true);
				}
				stop = true;
				stop2 = false;
			}
		}

		// Both aim poses are dropped on every release, but only a release after an accepted press
		// attacks; stop2 is then set so a second release does nothing.
		if (CrossPlatformInputManager.GetButtonUp ("fire2") || Input.GetButtonUp("Fire1")) {
			//武器構え無しに設定する(持ち物選択画面に行くと構えているかもしれないため）
			Controller.SetBool ("gun_set", false);
			Controller.SetBool ("naifu_set",false);
			if (!stop2 && !dead) {
				if (naifu) {
					Controller.SetTrigger ("attack_naifu");
					audi.PlayOneShot (SE1);
					Invoke ("a", 0.2f);
				} 
				if (gun) {
					Controller.SetTrigger ("attack_gun");
					// tama is read right after tamasyozisuu is sent; if it is true the gun fires
					// with SE2, otherwise only SE7 plays.
					gameObject.SendMessage ("tamasyozisuu");
					if (tama == true) {
						gun_effect.SetActive (true);
						Instantiate (gun_attackarea, transform.position, transform.rotation);
						audi.PlayOneShot (SE2);
					}else{
						audi.PlayOneShot (SE7);
					}
					Invoke ("b", 0.2f);
				}
				Debug.Log ("up");
			}
			stop2 = true;
		}


		//移動制限解除
		if (!stop) {
			Controller.SetFloat ("speed", inputDirection.magnitude);
			characon.Move (direction * Time.deltaTime);


			} else {
				timer = 0;
		}

		axisX = CrossPlatformInputManager.GetAxis ("Horizontal");
		axisZ = CrossPlatformInputManager.GetAxis ("Vertical");

		inputDirection = new Vector3 (axisX, 0, axisZ);

		direction = Vector3.zero;

		// Input under 0.2 counts as idle; above 0.7 footsteps play every 0.35 seconds, otherwise
		// every 0.5.
		if (inputDirection.magnitude > 0.2f && !dead) {
			if (inputDirection.magnitude > 0.7f) {
				sekankaku = 0.35f;
			} else {
				sekankaku = 0.5f;
			}
			
			inputDirection = cam_trans.transform.right * axisX + cam_trans.transform.forward * axisZ;
			inputDirection.y = 0;

			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (inputDirection), 0.3f);
			direction = direction + transform.forward * speed;
			timer = timer + Time.deltaTime;
			if (timer >= sekankaku) {
				audi.PlayOneShot (SE3,0.5f);
				timer = 0;
			}
		} else {
			// A camera passed to Camerachange only takes over here, when the stick is idle.
			cam_trans = cam_trans2;
			timer = 0;
		}
			// Gravity is added after the reset so the next frame's Move includes it.
			direction.y += Physics.gravity.y * 20f * Time.deltaTime;
	}
	/// <summary>
	/// The knife hit area stays enabled for 0.32 seconds before c turns it off.
	/// </summary>
	void a(){
		naifu_attackarea.enabled = true;
		Invoke ("c", 0.32f);
	}
	void b(){
		Invoke ("c", 0.31f);
	}

	/// <summary>
	/// Common end of the knife, gun, action and hit sequences: frees movement and disables both
	/// attack visuals.
	/// </summary>
	void c(){
		stop = false;
		gun_effect.SetActive (false);
		naifu_attackarea.enabled = false;
		act = false;
	}

	//カメラ変更処理
	void Camerachange(Transform cam_trans3){
		cam_trans2 = cam_trans3;
	}


	//近距離装着処理
	void NAIFU(){
		naifu = true;
		gun = false;
		weapon_naifu.SetActive (true);
		weapon_gun.SetActive (false);
		stop = false;
		audi.PlayOneShot (SE9);
	}

	//弾が無い場合
	void Tama_nasi(){
		tama = false;
	}
	void Tama_ari(){
		tama = true;
	}

	//銃装着処理
	void HANDGAN(){
		naifu = false;
		gun = true;
		weapon_gun.SetActive (true);
		weapon_naifu.SetActive (false);
		stop = false;
		audi.PlayOneShot (SE9);
	}


	void SceneIdouPosition(string posi_name){
		Start_posi_name = posi_name;//移動ポジションの名前を格納
		// Nulling Start_obj makes the next Update search for the new position name.
		Start_obj = null;//探しにいく用のフラグを折る（次のシーンに行った際にNullだった場合直接参照する処理をするため）
	}

	void KYUKYUYAKU(){
		audi.PlayOneShot (SE8);
		DamageRyou = DamageRyou - 5;
		gameObject.SendMessage ("kaifuku");
	}

	void action(){
		if (!stop) {
			Controller.SetTrigger ("action");
			actionSearchaArea.SendMessage ("action");
			act = true;
			stop = true;
			Invoke ("c",1.1f);
		}
	}

	/// <summary>
	/// Pending a, b and c calls are cancelled so that only the 0.6 second recovery call clears
	/// stop.
	/// </summary>
	void Damage(int damage){
		if (!dead) {
			Controller.SetTrigger ("damage");
			stop = true;
			stop2 = true;
			DamageRyou = DamageRyou + damage;
			Controller.SetBool ("gun_set", false);
			Controller.SetBool ("naifu_set",false);
			CancelInvoke ("a");
			CancelInvoke ("b");
			CancelInvoke ("c");
			Invoke ("c", 0.6f);
			audi.PlayOneShot (SE4);

			Instantiate (damageEffect, transform.position, transform.rotation);
		}
	}

	void DeadSE(){
		// deadSEPlayed limits SE6 to one play.
		if (!deadSEPlayed) {
			audi.PlayOneShot (SE6);
			deadSEPlayed = true;
		}
	}


	/// <summary>
	/// evesys is destroyed before the title scene loads.
	/// </summary>
	void Dead () {
		Destroy (evesys);
		Application.LoadLevel ("title");
	}

}
