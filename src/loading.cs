using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class loading : MonoBehaviour {
    
    public Image load;
    public Text te;
    public bool loadgamen;
    // Use this for initialization
    public loading() {}
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        // The alpha is clamped to the range 0 to 1, so the fade-out starts from full opacity.
        te.color = new Color(te.color.r,te.color.g,te.color.b,Mathf.Clamp(te.color.a,0,1));
        load.color = new Color(load.color.r,load.color.g,load.color.b,Mathf.Clamp(load.color.a,0,1));

        if (loadgamen == true ){
            // Fading in adds 2.5 per second and fading out takes away 1 per second. From full
            // opacity, the fade-out takes 1 s.
            te.color = new Color(te.color.r,te.color.g,te.color.b,te.color.a+2.5f * Time.deltaTime);
            load.color = new Color(load.color.r,load.color.g,load.color.b,load.color.a+2.5f* Time.deltaTime);
            load.enabled = true;
            te.enabled = true;
        }else{
            te.color = new Color(te.color.r,te.color.g,te.color.b,te.color.a-Time.deltaTime);
            load.color = new Color(load.color.r,load.color.g,load.color.b,load.color.a-Time.deltaTime);
        }
        // The panels are hidden only after the alpha drops below 0, which is one frame after it
        // would have been clamped.
        if (!(te.color.a >= 0)){
            load.enabled = false;
            te.enabled = false;
        }
    }
    public void loadon () {
        loadgamen = true;
    }
    public void loadoff () {
        loadgamen = false;
    }
}
