/*
 * Randomly equips a knife or a gun, moves and turns the character from the input axes, and runs
 * the attack. Pressing attack freezes movement, shows the equipped weapon and sets its pose flag.
 * Releasing it plays the attack animation and sound, then a() or b() opens the hit box after 0.2
 * s. After that, c() closes both hit boxes and frees movement. The flag stop blocks movement and
 * new presses, and stop2 lets each press fire at most one release.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerMove2 : MonoBehaviour {

	public Animator Controller;

	public float axisX;
	public float axisZ;
	public Vector3 inputDirection;
	public float speed;

    // 攻撃
    public CharacterController characon;
    public bool stop;
    public bool stop2;
    public bool naifu;                    // ナイフを装備
    public BoxCollider naifu_attackarea;  // 近接攻撃処理

    public GameObject weapon_gun;         // 銃のオブジェクト
    public bool HasGun;                   // 銃を装備

    public GameObject weapon_naifu;       // ナイフのオブジェクト
    public GameObject gun_effect;         // 銃撃エフェクトオブジェクト
    public BoxCollider gun_attackarea;    // 攻撃範囲

    public AudioSource audi;              // 効果音再生オブジェクト
    public AudioClip KnifeSound;          // 効果音ナイフ
    public AudioClip GunSound;            // 効果音銃

    public Transform cam_trans;

	void Start () {

        // The integer overload excludes the maximum, so r is 0 or 1 and exactly one weapon flag
        // ends up true.
        int r = Random.Range(0, 2);
        if (r == 0) { naifu = true; HasGun = false; }  // 0ならナイフを装備
        if (r == 1) { naifu = false; HasGun = true; }  // 1なら銃を装備

	}
	
	void Update () {

        // 攻撃ボタン入力で攻撃してモーションを実行
        if (CrossPlatformInputManager.GetButtonDown("fire2") || Input.GetButtonDown("Fire1"))
        {
            if (!stop)  // 攻撃
            {
                Controller.SetFloat("speed", 0);
                
				if (naifu)  // ナイフの時
                {
                    weapon_naifu.SetActive(true);   // ナイフのオブジェクトを表示
                    weapon_gun.SetActive(false);    // ガンのオブジェクトを非表示
                    Controller.SetBool("naifu_set",true);
                }
                if (HasGun) // 銃の時
                {
                    weapon_gun.SetActive(true);     // ガンのオブジェクトを表示
                    weapon_naifu.SetActive(false);  // ナイフのオブジェクトを非表示
                    Controller.SetBool("gun_set", true);
				}

                // Movement stays locked until c() runs, and clearing stop2 lets the next release
                // fire.
                stop = true;
                stop2 = false;
            }
        }
        
        if (CrossPlatformInputManager.GetButtonUp("fire2")||Input.GetButtonUp("Fire1"))
		{

			// Both pose flags are cleared on any release, even one that doesn't attack.
			Controller.SetBool("gun_set",false);
            Controller.SetBool("naifu_set",false);
			if (!stop2)
			{

				// naifu true
				if (naifu)
				{
					Controller.SetTrigger("attack_naifu");
					audi.PlayOneShot(KnifeSound);                   // 効果音再生
					// The knife hit box opens after 0.2 s and closes 0.32 s later, so movement is
					// locked for about 0.52 s after release.
					Invoke("a",0.2f);
				}

				// gun true
				if (HasGun) 
				{
					gun_effect.SetActive(true);
					Controller.SetTrigger("attack_gun");
					audi.PlayOneShot(GunSound);                     // 効果音再生
					// The gun timing is 0.2 s plus 0.3 s.
					Invoke("b",0.2f);
				}

				stop2 = true;
				Debug.Log("up");

			}

        }


		// move
		if (!stop)
		{
			// These axes were read in the previous frame, since they are refreshed further down.
			transform.position += Vector3.right   * axisX * speed * Time.deltaTime;
			transform.position += Vector3.forward * axisZ * speed * Time.deltaTime;

			// Anim
			Controller.SetFloat("speed", inputDirection.magnitude );
		}

		// input
		axisX = CrossPlatformInputManager.GetAxis("Horizontal");
		axisZ = CrossPlatformInputManager.GetAxis("Vertical");
		inputDirection = new Vector3(axisX, 0, axisZ);

		// Dir
		if ( inputDirection.magnitude > 0.05)
		{
			transform.rotation = Quaternion.Slerp( transform.rotation,
												   Quaternion.LookRotation(inputDirection),
												   0.3f);
		}

		// gravity
		characon.Move( new Vector3(0, Physics.gravity.y, 0) * Time.deltaTime );
	}


	void a()
	{
		naifu_attackarea.enabled = true;
		Invoke("c",0.32f);
	}

	void b()
	{
		gun_attackarea.enabled = true;
		Invoke("c",0.3f);
	}

	/// <summary>
	/// Both hit boxes are cleared whichever weapon attacked.
	/// </summary>
	void c()
	{
		stop = false;
		gun_effect.SetActive(false);
		gun_attackarea.enabled = false;
		naifu_attackarea.enabled = false;
	}


    void Camerachange(Transform cam_trans2)
    {
        cam_trans = cam_trans2;
    }
}
