/*
 * save copies each PlayerPrefs key flag0 to flag(flagsuu minus 1) into a matching flag_save key
 * and logs each copied value.
 */
using UnityEngine;

[System.Serializable]
public class Flag_manager : MonoBehaviour {
    public int flagsuu;
    public Flag_manager() {}
    public void Start () {
        load();
    }

    public void Update () {
    
    }
    public void save(){
        for (int f= 0;f<flagsuu;f++){
            // A flag key never written reads as 0, so it is saved as 0.
            PlayerPrefs.SetInt("flag_save"+f,PlayerPrefs.GetInt("flag"+f));
            Debug.Log(PlayerPrefs.GetInt("flag_save"+f));
        }
    }
    public void load(){
        for (int f= 0;f<flagsuu;f++){
            PlayerPrefs.GetInt("flag_save"+f);
        }
    }
}
