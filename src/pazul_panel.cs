/*
 * Finishes the color puzzle when all nine pazul tiles report panel while kabe is hidden: it plays
 * SE, shows kabe, clears the player's time.stop, sets its flag and sends Click up the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pazul_panel : MonoBehaviour {
    public pazul[] Panel;
    public bool[] panel_true;
    public int flag_number;
    public Image kabe;
    public AudioSource audi;
    public AudioClip SE;
    private time player;

    public pazul_panel() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        // Showing kabe makes this false from the next frame, so completion runs once.
        if (kabe.enabled == false && Panel[0].panel == true&& Panel[1].panel == true&& Panel[2].panel == true&& Panel[3].panel == true&& Panel[4].panel == true&& Panel[5].panel == true&& Panel[6].panel == true&& Panel[7].panel == true&& Panel[8].panel == true) {
            player = (time)GameObject.Find("Mr.Max_kun").GetComponent(typeof(time));
            audi.PlayOneShot(SE);
            kabe.enabled = true;
            player.stop = false;
            PlayerPrefs.SetInt("flag"+flag_number,flag_number);
            // SendMessageUpwards calls Click on this object and its parents; a pazul_scene among
            // them then restores the canvas and destroys its own object.
            gameObject.SendMessageUpwards("Click");
        }
    }
}
