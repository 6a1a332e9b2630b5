/*
 * A pickup that removes itself at Start if its flag is set. action sets the flag and untags the
 * object at once, and ItemGet runs half a second later to spawn otonotane, add 1 to the item
 * count, or 6 when tama is set, show message and destroy the object.
 */
using UnityEngine;

[System.Serializable]
public class item : MonoBehaviour {
    public Item_List item_list;
    public int itemnumber;
    private GameObject Messagepanel;
    public string message;
    public GameObject otonotane;
    public bool tama;
    public int flag_number;
    public item() {}

    // Use this for initialization
    public void Start () {
        if (PlayerPrefs.GetInt("flag"+flag_number)!=0)
        Destroy(gameObject);
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    public void action () {
        item_list = (Item_List)GameObject.Find("Mr.Max_kun").GetComponent(typeof(Item_List));
        Messagepanel = GameObject.Find("messagePanel");
        Invoke("ItemGet",0.5f);
        gameObject.tag = "Untagged";
        // The stored value is flag_number itself, so a flag_number of 0 stores 0 and reads as
        // unset at the next Start.
        PlayerPrefs.SetInt("flag"+flag_number,flag_number);
    }
    public void ItemGet(){
            Instantiate (otonotane);
        if (tama == false)
            item_list.Syozisuu[itemnumber] = item_list.Syozisuu[itemnumber] + 1;
		else item_list.Syozisuu[itemnumber] = item_list.Syozisuu[itemnumber] + 6;
        Messagepanel.SendMessage("Message",message);
        Destroy(gameObject);
    }
}
