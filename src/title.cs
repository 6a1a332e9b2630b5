/// <summary>
/// Runs the title screen. Start shows the load-game button only if a nonzero flag30 is saved.
/// Either button enables the panel, plays SE and changes scene after 0.8 s, while Update fades the
/// panel in.
/// </summary>
[System.Serializable]
public class title : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Image panel;
    public UnityEngine.GameObject loadgame;
    public UnityEngine.AudioSource audi;
    public UnityEngine.AudioClip SE;
    public title() {
    }
    public virtual void Start() {
        if (UnityEngine.PlayerPrefs.GetInt("flag" + 30) != 0) loadgame.SetActive(true);
    }
    public virtual void Update() {
        if (panel.enabled) {
            // Alpha rises by one per second of scaled time. Starting from 0, it reaches about 0.8
            // by the time the scene changes.
            float alpha = panel.color.a + UnityEngine.Time.deltaTime;
            UnityEngine.Color color = panel.color;
            color.a = alpha;
            panel.color = color;
        }
    }
    public virtual void NewGameClick() {
        panel.enabled = true;
        audi.PlayOneShot(SE);
        Invoke("NewGame", 0.8f);
    }
    public virtual void NewGame() {
        // A new game wipes every saved PlayerPrefs key, including flag30, so the load button stays
        // hidden until that flag is saved again.
        UnityEngine.PlayerPrefs.DeleteAll();
        UnityEngine.Application.LoadLevel("Newgame");
    }
    public virtual void LoadGameClick() {
        panel.enabled = true;
        audi.PlayOneShot(SE);
        Invoke("LoadGame", 0.8f);
    }
    public virtual void LoadGame() {
        UnityEngine.Application.LoadLevel("Heya");
    }
    public virtual void Main() {
    }
}
