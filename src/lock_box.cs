/*
 * Untags its object every frame once flag 4 is set. action hides the MobileSingleStickControl
 * canvas, sets the player's time.stop and loads the clock scene additively on top of the current
 * one.
 */
using UnityEngine;

[System.Serializable]
public class lock_box : MonoBehaviour {
    private time player;
    private Canvas can;

    public lock_box() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if(PlayerPrefs.GetInt("flag"+4)!=0)
        gameObject.tag = "Untagged";
    }
    public void action(){
        can = (Canvas)GameObject.Find("MobileSingleStickControl").GetComponent(typeof(Canvas));
        player = (time)GameObject.Find("Mr.Max_kun").GetComponent(typeof(time));
        can.enabled =false;
        player.stop = true;
        Application.LoadLevelAdditive("clock");
    }
}
