/*
 * Pushes its rigidbody forward once at Start with a force of 1500 along its facing, then destroys
 * itself after one second or when it enters a wall or enemy trigger, sending damage to the enemy
 * first.
 */
using UnityEngine;

[System.Serializable]
public class gun_attack : MonoBehaviour {
    public BoxCollider AttackArea;
    public Rigidbody rigid;
    public Vector3 fwd;
    public int damage;
    public float timer;

    public gun_attack() {}

    // Use this for initialization
    public void Start () {
        fwd = transform.forward * 1500 ;
        rigid.AddForce(fwd);
    }
    
    // Update is called once per frame
    public void Update () {
        timer += Time.deltaTime;
        if (timer >=1){
            Destroy(gameObject);
        }
    }
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "wall"){
            Destroy(gameObject);
        }
        if(col.tag == "enemy"){
            // DontRequireReceiver lets hits on objects without a Damage method pass without an
            // error.
            col.gameObject.SendMessage("Damage", damage, SendMessageOptions.DontRequireReceiver);
            Destroy(gameObject);
        }
    }
}
