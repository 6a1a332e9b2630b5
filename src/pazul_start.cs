/*
 * Untags its object every frame once flag 1 is set. action hides the MobileSingleStickControl
 * canvas, sets the player's time.stop and loads the pazul scene additively.
 */
using UnityEngine;

[System.Serializable]
public class pazul_start : MonoBehaviour {
    private time player;
    private Canvas can;

    public pazul_start() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if(PlayerPrefs.GetInt("flag"+1)!=0)//1番
        gameObject.tag = "Untagged";
    }
    public void action(){
        can = (Canvas)GameObject.Find("MobileSingleStickControl").GetComponent(typeof(Canvas));
        player = (time)GameObject.Find("Mr.Max_kun").GetComponent(typeof(time));
        can.enabled =false;
        player.stop = true;
        Application.LoadLevelAdditive("pazul");
    }
}
