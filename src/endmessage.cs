/*
 * Types out a closing line once END is called. While end is set, a timer raises i every 0.15 s and
 * plays SE, and Update maps i to ever longer text; SE2 plays on the first such frame. At i of 14,
 * gameendmessage runs 0.7 s later, shows The end and clears the typing, and gameend loads the
 * title scene 1.5 s after that.
 */
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class endmessage : MonoBehaviour {
    public Text messa;
    public Image endpanel;
    private float timer;
    public int i;
    public AudioSource audi;
    public AudioClip SE;
    public AudioClip SE2;
    private bool end;
    private bool SE_on;

    public endmessage() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if (end == true){
            timer += Time.deltaTime;
            // SE_on is set only by END, so SE2 plays once per END call.
            if (SE_on == true) {
                audi.PlayOneShot(SE2);
                SE_on = false;
            }
            // The timer resets to 0 instead of subtracting 0.15, so time past 0.15 s in a frame is
            // dropped at each step.
            if(timer >= 0.15f){//条件式
                audi.PlayOneShot (SE);
                i = i+1;
                timer = 0;
			}
		}
		// Each repeated case holds the same text for one more tick. Case 14 runs every frame until
		// gameendmessage resets i; gameendmessage is queued only once during those 0.7 s.
		switch (i) {
            case 1:messa.text = "";break;
            case 2:messa.text = "You";break;
            case 3:messa.text = "You";break;
            case 4:messa.text = "You";break;
            case 5:messa.text = "You could";break;
            case 6:messa.text = "You could";break;
            case 7:messa.text = "You could go";break;
            case 8:messa.text = "You could go";break;
            case 9:messa.text = "You could go out";break;
            case 10:messa.text = "You could go out to";break;
            case 11:messa.text = "You could go out to the";break;
            case 12:messa.text = "You could go out to the ground";break;
            case 13:messa.text = "You could go out to the ground safely.";break;
            case 14:messa.text = "You could go out to the ground safely.";
                // Holding timer at 0 keeps i at 14 unless a single frame lasts 0.15 s or more.
                timer = 0;
                if (!IsInvoking("gameendmessage")) Invoke("gameendmessage",0.7f);break;
        }
    }
    public void gameendmessage(){
        // With end cleared i stays 0, which matches no case, so the text remains The end.
        i = 0;
        end = false;
        messa.text = "The end";
        Invoke("gameend",1.5f);
    }
    public void gameend(){
        Application.LoadLevel("title");
    }
    public void END () {
        messa.enabled = true;
        endpanel.enabled = true;
        end = true;
        SE_on = true;
    }
}
