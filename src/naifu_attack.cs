using UnityEngine;

[System.Serializable]
public class naifu_attack : MonoBehaviour {
    public int damage;

    public naifu_attack() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// This hurts enemies on every trigger entry, without any cooldown.
    /// </summary>
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "enemy"){
            col.gameObject.SendMessage("Damage", damage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
