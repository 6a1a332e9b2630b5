/*
 * Runs a one-time clock interaction. action checks the player's Item_List for TOKEINOHARI and
 * either shows message1, untags the object and schedules ivent one second later, or shows
 * message2. ivent spawns otonotane, shows message3, adds one KAMIKIRE1 and sets flag 2, so Start
 * untags the object on later loads.
 */
using UnityEngine;

[System.Serializable]
public class clock_start : MonoBehaviour {
    private time player;
    public string message1;
    public string message2;
    public string message3;
    private GameObject Messagepanel;//messagePanel
    public Item_List item_list;
    public GameObject otonotane;

    public clock_start() {}

    // Use this for initialization
    public void Start () {
        if (PlayerPrefs.GetInt("flag"+2)!=0)//2番
        gameObject.tag = "Untagged";
    }

    // Update is called once per frame
    public void Update () {
    
    }
    public void action () {
        item_list = (Item_List)GameObject.Find("Mr.Max_kun").GetComponent(typeof(Item_List));
        Messagepanel = GameObject.Find("messagePanel");
        if (item_list.Syozisuu[(int)InventoryItem.TOKEINOHARI]>0){
            Messagepanel.SendMessage("Message",message1);
            Invoke("ivent",1);
            gameObject.tag = "Untagged";
        }else{
            Messagepanel.SendMessage("Message",message2);
        }

    }//clock
    public void ivent (){
        Instantiate (otonotane);
        Messagepanel.SendMessage("Message",message3);
        // This changes only the in-memory count; Item_List's next Update writes it to PlayerPrefs.
        item_list.Syozisuu[(int)InventoryItem.KAMIKIRE1]=item_list.Syozisuu[(int)InventoryItem.KAMIKIRE1]+1;
        PlayerPrefs.SetInt("flag"+2,2);//2番
    }
}
