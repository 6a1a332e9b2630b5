[System.Serializable]
public class time : UnityEngine.MonoBehaviour {
    public UnityEngine.Canvas menu;
    public bool stop;
    public time() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        bool yes = true;
        // Game time runs only while the menu canvas is enabled and stop is false.
        if (!((UnityEngine.Behaviour)this.menu).enabled || stop == yes) UnityEngine.Time.timeScale = (float)0; else UnityEngine.Time.timeScale = (float)1;
    }
    public virtual void Main() {
    }
}
