/*
 * Runs a one-time fireplace interaction: with at least one HIKAKIBOU, action shows message1,
 * untags the object and schedules ivent after one second, otherwise it shows message2. ivent
 * spawns otonotane, shows message3, adds one KAGI2 and sets flag 3, which untags the object at
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class danro : MonoBehaviour {
    private time player;
    public string message1;
    public string message2;
    public string message3;
    private GameObject Messagepanel;//messagePanel
    public Item_List item_list;
    public GameObject otonotane;
    public danro() {}

    // Use this for initialization
    public void Start () {
        if (PlayerPrefs.GetInt("flag"+3)!=0)//3番
        gameObject.tag = "Untagged";
    }

    // Update is called once per frame
    public void Update () {
    
    }
    public void action () {
        item_list = (Item_List)GameObject.Find("Mr.Max_kun").GetComponent(typeof(Item_List));
        Messagepanel = GameObject.Find("messagePanel");
        if (item_list.Syozisuu[(int)InventoryItem.HIKAKIBOU]>0){
            Messagepanel.SendMessage("Message",message1);
            Invoke("ivent",1);
            gameObject.tag = "Untagged";
        }else{
            Messagepanel.SendMessage("Message",message2);
        }

    }//ナイフ
    public void ivent (){
        Instantiate (otonotane);
        Messagepanel.SendMessage("Message",message3);
        // The new count reaches PlayerPrefs through Item_List's per-frame save.
        item_list.Syozisuu[(int)InventoryItem.KAGI2]=item_list.Syozisuu[(int)InventoryItem.KAGI2]+1;
        PlayerPrefs.SetInt("flag"+3,3);//3番
    }
}
