/// <summary>
/// Drives a chasing and attacking enemy. Player_on and Player_off set the target. While a target is
/// set, Update moves toward the player when farther than kyori; otherwise it halts and may start an
/// attack, which enables the Enemyattack collider for a time window. Damage lowers life and stuns
/// the enemy briefly. Once life reaches zero, Update plays the death animation, and Dead destroys
/// the enemy two seconds later. The stop flag, cleared by a, blocks both movement and new attacks.
/// </summary>
[System.Serializable]
public class monstar_test : UnityEngine.MonoBehaviour {
    public UnityEngine.BoxCollider seacharea;
    public bool player_on;
    private UnityEngine.GameObject player;
    public float dis;
    public UnityEngine.Vector3 dir;
    public float kyori;
    public float speed;
    private float currentSpeed;
    public UnityEngine.GameObject destroy_effect;
    public UnityEngine.Animator controller;
    public int attackhind;
    public bool stop;
    public float stoptime;
    public int life;
    private bool dead;
    public UnityEngine.GameObject blood;
    public UnityEngine.SphereCollider Enemyattack;
    private bool attack_on;
    private int attackDraw;
    public float attack_hazimari;
    public float attack_owari;
    private float attacktimer;
    public UnityEngine.AudioSource audi;
    public UnityEngine.AudioClip SE1;
    public UnityEngine.AudioClip SE2;
    public monstar_test() {
    }
    public virtual void Awake() {
        // The integer Range excludes its maximum, so roll is 0 or 1 and the enemy survives Awake
        // half the time.
        int roll = UnityEngine.Random.Range(0, 2);
        if (roll == 0) Destroy(gameObject);
    }
    public virtual void Start() {
        // currentSpeed is the current speed. speed is the chase speed it returns to when chasing
        // resumes.
        currentSpeed = speed;
    }
    public virtual void Update() {
        if (player_on && player != null) {
            float targetX = player.transform.position.x;
            float ownY = transform.position.y;
            float targetZ = player.transform.position.z;
            attacktimer += UnityEngine.Time.deltaTime;
            dis = UnityEngine.Vector3.Distance(player.transform.position, transform.position);
            // The hit collider is on only while attacktimer lies between attack_hazimari and
            // attack_owari inclusive. With 0.5 and 0.8, it is on from 0.5 s to 0.8 s after the
            // attack reset. Before attack_hazimari its state is left unchanged. The timer advances
            // only while a target is set.
            if (!(attack_hazimari > attacktimer)) if (!(attacktimer > attack_owari)) Enemyattack.enabled = true; else Enemyattack.enabled = false;
            // Within kyori the monster halts. An attack needs attackDraw == 0, and attackDraw is
            // redrawn on every frame that starts none. With attackhind 3, that is one draw in three.
            if (!(dis > kyori)) {
                currentSpeed = 0;
                controller.SetFloat("speed", currentSpeed);
                if (attackDraw == 0 && !stop && !dead) {
                    attacktimer = 0;
                    controller.SetTrigger("attack");
                    audi.PlayOneShot(SE1);
                    // stop stays true until a runs after stoptime seconds, so meanwhile the enemy
                    // neither moves nor starts another attack. A pending a from Damage can clear
                    // it sooner.
                    Invoke("a", stoptime);
                    stop = true;
                } else attackDraw = UnityEngine.Random.Range(0, attackhind);
            } else if (!stop && !dead) {
                currentSpeed = speed;
                dir = player.transform.position - transform.position;
                transform.position = transform.position + dir.normalized * currentSpeed * UnityEngine.Time.deltaTime;
                controller.SetFloat("speed", currentSpeed);
                // The target keeps the monster's own height, so it turns only around the vertical
                // axis. A Slerp factor of 1 snaps straight to that rotation.
                transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, UnityEngine.Quaternion.LookRotation(new UnityEngine.Vector3(targetX, ownY, targetZ) - transform.position), 1);
            }
        }
        // This runs once, because dead is set here. After that, dead blocks attacks, movement and
        // further Damage.
        if (0 >= life && !dead) {
            controller.SetTrigger("dead");
            audi.PlayOneShot(SE2);
            stop = true;
            Invoke("Dead", 2);
            dead = true;
            attackDraw = 10;
            Enemyattack.enabled = false;
        }
    }
    public virtual void Player_on(UnityEngine.GameObject col) {
        // col is already a GameObject, so this is col itself. Player_off only clears player_on and
        // keeps this reference.
        player = col.gameObject;
        player_on = true;
    }
    public virtual void Player_off(UnityEngine.GameObject col) {
        player_on = false;
    }
    public virtual void a() {
        stop = false;
    }
    public virtual void Damage(int dmg) {
        if (!dead) {
            life -= dmg;
            // Each hit stuns for one second through a, plays the damage trigger and switches the
            // hit collider off.
            Invoke("a", 1);
            stop = true;
            controller.SetTrigger("damage");
            Instantiate(blood, transform.position, transform.rotation);
            Enemyattack.enabled = false;
        }
    }
    public virtual void Dead() {
        Instantiate(destroy_effect, transform.position, transform.rotation);
        Destroy(gameObject);
    }
    public virtual void Main() {
    }
}
