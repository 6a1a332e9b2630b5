/*
 * Holds the player's item counts indexed by InventoryItem, reading them from PlayerPrefs at Start
 * and writing them back every frame, so changes made by other scripts persist. It also sends
 * Tama_nasi or Tama_ari to its own object when handgun ammo runs out or returns.
 */
using UnityEngine;

[System.Serializable]
public class Item_List : MonoBehaviour {
    public InventoryItem item;
    public int[] Syozisuu;
    private  bool tama_ari = true;
    private  bool tama_nasi = true;
    public void Start () {
        for (int i = 0;i<Syozisuu.Length;i++){
            Syozisuu[i] = PlayerPrefs.GetInt("syozisuu"+i);
        }
    }

    public void Update () {
        for (int i = 0;i<Syozisuu.Length;i++){
            PlayerPrefs.SetInt("syozisuu"+i,Syozisuu[i]);
        }

        // Both flags start true, so the first frame sends whichever message fits the starting
        // ammo; after that the pair flips, so each message goes out only on a change.
        if (Syozisuu[(int)InventoryItem.HANDGAN_TAMA] <= 0 && tama_ari == true){
            gameObject.SendMessage("Tama_nasi");
            tama_ari = false;
            tama_nasi = true;
        }
        if (Syozisuu[(int)InventoryItem.HANDGAN_TAMA] > 0 && tama_nasi == true){
            gameObject.SendMessage("Tama_ari");
            tama_ari = true;
            tama_nasi = false;
        }
    }

    public void tamasyozisuu(){
       // With no ammo the count stays at 0.
       if (Syozisuu[(int)InventoryItem.HANDGAN_TAMA] >0) Syozisuu[(int)InventoryItem.HANDGAN_TAMA] = Syozisuu[(int)InventoryItem.HANDGAN_TAMA] - 1;
    }
    public void kaifuku(){
        Syozisuu[(int)InventoryItem.KYUKYUYAKU] = Syozisuu[(int)InventoryItem.KYUKYUYAKU] - 1;
    }
    public void OnApplicationQuit() {
    }
}
