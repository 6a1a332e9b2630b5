using UnityEngine;

[System.Serializable]
public class enemyattack : MonoBehaviour {
    public int damage;
    public SphereCollider attackCol;
    public enemyattack() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// Uses SendMessage with DontRequireReceiver, so a player object without Damage is not an
    /// error.
    /// </summary>
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "Player"){
            col.gameObject.SendMessage("Damage", damage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
