/// <summary>
/// Destroys its game object once about one second of scaled game time has built up since it began
/// updating.
/// </summary>
[System.Serializable]
public class destroy : UnityEngine.MonoBehaviour {
    private float timer;
    public destroy() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        timer += UnityEngine.Time.deltaTime;
        if (!(timer < 1)) Destroy(gameObject);
    }
    public virtual void Main() {
    }
}
