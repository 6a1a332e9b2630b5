/*
 * Closes a puzzle view: Click re-enables the MobileSingleStickControl canvas, clears the player's
 * time.stop and destroys this object half a second later through des.
 */
using UnityEngine;

[System.Serializable]
public class pazul_scene : MonoBehaviour {
    private time player;
    private Canvas can;
    public pazul_scene() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    public void Click(){
        can = (Canvas)GameObject.Find("MobileSingleStickControl").GetComponent(typeof(Canvas));
        player = (time)GameObject.Find("Mr.Max_kun").GetComponent(typeof(time));
        can.enabled =true;
        player.stop = false;
        Invoke("des",0.5f);
    }
    public void des () {
        Destroy(gameObject);
    }
}
