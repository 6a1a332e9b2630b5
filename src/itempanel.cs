/*
 * Shows inventory slot objects in d, indexed like Item_List.Syozisuu: itemHyouzi turns on each
 * slot whose count is above 0, and Update turns the ammo and KYUKYUYAKU slots off whenever their
 * counts are 0 or less.
 */
using UnityEngine;

[System.Serializable]
public class itempanel : MonoBehaviour {
    public GameObject[] d;
    public Item_List Player;
    public itempanel() {}

    // Use this for initialization
    public void Awake () {
    
    }

    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        if (Player.Syozisuu[(int)InventoryItem.HANDGAN_TAMA] <=0) 
        d[(int)InventoryItem.HANDGAN_TAMA].SetActive(false);
        if (Player.Syozisuu[(int)InventoryItem.KYUKYUYAKU] <=0) 
        d[(int)InventoryItem.KYUKYUYAKU].SetActive(false); 
    }
    public void itemHyouzi(){
        // The loop runs to d.Length, so Syozisuu needs at least as many entries as d.
        for (int i=0;i<d.Length;i++){
            if (Player.Syozisuu[i]>0){
                d[i].SetActive(true);
                Debug.Log ("ON");
            }
        }
    }
}
