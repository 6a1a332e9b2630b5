/// <summary>
/// Destroys its own object when any collider tagged "attack" enters its trigger, first spawning
/// destroy_effect at the same position and rotation.
/// </summary>
[System.Serializable]
public class damagetest : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject destroy_effect;
    public damagetest() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider col) {
        if (col.tag == "attack") {
            Instantiate(destroy_effect, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
    public virtual void Main() {
    }
}
