/// <summary>
/// Pauses the game by setting timeScale to 0 while the menu canvas is disabled or stop is set;
/// otherwise it runs at normal speed.
/// </summary>
[System.Serializable]
public class time : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas menu;
    public bool stop;
    public time() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (!menu.enabled || stop) UnityEngine.Time.timeScale = 0; else UnityEngine.Time.timeScale = 1;
    }
    public virtual void Main() {
    }
}
