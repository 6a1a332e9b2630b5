/// <summary>
/// Types out an opening line on the title screen. At every step of at least 0.15 s of game time, it
/// plays SE and advances i, and the if chain maps i to a growing part of the text. At i 14 the full
/// sentence shows, and 1.5 s later gamestart saves flag30 and loads "Heya".
/// </summary>
[System.Serializable]
public class titlemessage : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text messa;
    private float timer;
    public int i;
    public UnityEngine.AudioSource audi;
    public UnityEngine.AudioClip SE;
    public titlemessage() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        timer += UnityEngine.Time.deltaTime;
        // Resetting timer to 0 drops any time past 0.15, so each step lasts at least 0.15 s rather
        // than keeping an exact rhythm.
        if (!(timer < 0.15f)) {
            audi.PlayOneShot(SE);
            i++;
            timer = 0;
        }
        // While i is 0, the text is left as it was set in the scene. Steps 4 and 5 give the same
        // text, which holds "When the notice" for two ticks before the second sentence starts.
        if (i == 1) messa.text = "When"; else if (i == 2) messa.text = "When "; else if (i == 3) messa.text = "When the"; else if (i == 4) messa.text = "When the notice"; else if (i == 5) messa.text = "When the notice"; else if (i == 6) messa.text = "I "; else if (i == 7) messa.text = "I was"; else if (i == 8) messa.text = "I was "; else if (i == 9) messa.text = "I was in"; else if (i == 10) messa.text = "I was in a"; else if (i == 11) messa.text = "I was in a "; else if (i == 12) messa.text = "I was in a strange"; else if (i == 13) messa.text = "I was in a strange "; else if (i == 14) {
            messa.text = "I was in a strange room";
            // Zeroing timer on every frame here keeps i at 14, so the full sentence stays up until
            // the scene changes. gamestart is queued only once.
            timer = 0;
            if (!IsInvoking("gamestart")) Invoke("gamestart", 1.5f);
        }
    }
    public virtual void gamestart() {
        // A nonzero flag30 is what the title screen checks before it shows the load-game button.
        UnityEngine.PlayerPrefs.SetInt("flag" + 30, 30);
        UnityEngine.Application.LoadLevel("Heya");
    }
    public virtual void Main() {
    }
}
