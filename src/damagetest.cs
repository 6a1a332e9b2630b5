[System.Serializable]
public class damagetest : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject destroy_effect;
    public damagetest() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    /// <summary>
    /// Only colliders tagged "attack" count. The effect is a separate object spawned at this pose,
    /// so it outlives the destroyed one.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider col) {
        if (((UnityEngine.Component)col).tag == "attack") {
            UnityEngine.Object.Instantiate((UnityEngine.Object)destroy_effect, ((UnityEngine.Component)this).transform.position, ((UnityEngine.Component)this).transform.rotation);
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
    public virtual void Main() {
    }
}
