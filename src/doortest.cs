/// <summary>
/// Handles a door interaction through action. An unlocked door plays its animation and sound once,
/// clears its tag and may start a scene change. A locked door (key true) checks the player's
/// Item_List count at item_number and shows message1 or message2. A scene change shows the load
/// panel, and one second later SceneLoad tells the player which position name to use and loads
/// sceneName. The player, load panel and message panel are looked up by name on each call.
/// </summary>
[System.Serializable]
public class doortest : UnityEngine.MonoBehaviour {
    public UnityEngine.Animation anime;
    private bool stop;
    public UnityEngine.AudioSource Sound;
    public UnityEngine.AudioClip SE1;
    public UnityEngine.AudioClip SE2;
    public bool load;
    public string sceneName;
    private UnityEngine.GameObject player;
    public string posi_name;
    public bool key;
    private UnityEngine.GameObject Messagepanel;
    public string message1;
    public string message2;
    private Item_List item_list;
    public int item_number;
    private UnityEngine.GameObject loadpanel;
    public doortest() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void action() {
        player = UnityEngine.GameObject.Find("Mr.Max_kun");
        loadpanel = UnityEngine.GameObject.Find("loadPanel");
        if (!key) {
            if (!stop) {
                anime.Play();
                Sound.PlayOneShot(SE1);
                stop = true;
                gameObject.tag = "Untagged";
                if (load) {
                    Invoke("SceneLoad", 1);
                    loadpanel.SendMessage("loadon");
                }
            }
        } else {
            item_list = (Item_List)UnityEngine.GameObject.Find("Mr.Max_kun").GetComponent(typeof(Item_List));
            Messagepanel = UnityEngine.GameObject.Find("messagePanel");
            // A positive count at item_number lets the player through. This path never sets stop,
            // so the same check and message repeat on every later call.
            if (item_list.Syozisuu[item_number] > 0) {
                Messagepanel.SendMessage("Message", message1);
                if (load) {
                    Invoke("SceneLoad", 1);
                    Sound.PlayOneShot(SE1);
                    loadpanel.SendMessage("loadon");
                }
            } else {
                Messagepanel.SendMessage("Message", message2);
                Sound.PlayOneShot(SE2);
            }
        }
    }
    public virtual void SceneLoad() {
        // player is assigned only in action, so SceneLoad depends on running after it, as the
        // Invoke in action arranges.
        player.SendMessage("SceneIdouPosition", posi_name);
        UnityEngine.Application.LoadLevel(sceneName);
    }
    public virtual void Main() {
    }
}
