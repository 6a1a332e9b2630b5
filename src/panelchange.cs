/*
 * Once the PlayerPrefs flag flag_number is nonzero, sets panelcolor every frame from its four
 * color switches.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class panelchange : MonoBehaviour {
    public Image panelcolor;
    public int flag_number;
    public bool whi;
    public bool bla;
    public bool blu;
    public bool re;

    public panelchange() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if (PlayerPrefs.GetInt("flag"+flag_number)!=0){
        // With several switches on, the last wins, in order white, black, blue, red; with none on,
        // the color is left as it is.
        if (whi == true)
            panelcolor.color = Color.white;
        if (bla == true)
            panelcolor.color = Color.black;
        if (blu == true)
            panelcolor.color = Color.blue;
        if (re == true)
            panelcolor.color = Color.red;
        }
    }
}
