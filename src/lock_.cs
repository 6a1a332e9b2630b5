/*
 * Watches four lock_num dials and completes the lock the first frame all report kaizyo while kabe
 * is hidden: it plays SE, shows kabe, clears the player's time.stop, sets its flag, spawns
 * otonotane, shows message, adds one KAGI1 and sends Click upward.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class lock_ : MonoBehaviour {
    public bool[] panel_true;
    public int flag_number;
    public Image kabe;
    public AudioSource audi;
    public AudioClip SE;
    private time player;
    public lock_num[] number;
    public string message;
    private GameObject Messagepanel;
    public Item_List item_list;
    public GameObject otonotane;
    public lock_() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if (kabe.enabled == false && number[0].kaizyo == true && number[1].kaizyo == true && number[2].kaizyo == true && number[3].kaizyo == true) {
            player = (time)GameObject.Find("Mr.Max_kun").GetComponent(typeof(time));
            item_list = (Item_List)GameObject.Find("Mr.Max_kun").GetComponent(typeof(Item_List));
            Messagepanel = GameObject.Find("messagePanel");
            audi.PlayOneShot(SE);
            // Enabling kabe makes the check false from the next frame, so the reward is given
            // once.
            kabe.enabled = true;
            player.stop = false;
            PlayerPrefs.SetInt("flag"+flag_number,flag_number);
            Instantiate (otonotane);
            Messagepanel.SendMessage("Message",message);
            item_list.Syozisuu[(int)InventoryItem.KAGI1] = item_list.Syozisuu[(int)InventoryItem.KAGI1]+1;
            gameObject.SendMessageUpwards("Click");
        }
    }
}
