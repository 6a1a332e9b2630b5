using UnityEngine;

[System.Serializable]
public class ontrigger_flag : MonoBehaviour {
    public int flag_number;
    public ontrigger_flag() {}

    // Use this for initialization
    public void Start () {
        if (PlayerPrefs.GetInt("flag"+flag_number)!=0)
        Destroy(gameObject);
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// Stores flag_number as the value, so a flag_number of 0 never counts as set.
    /// </summary>
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "Player"){
            PlayerPrefs.SetInt("flag"+flag_number,flag_number);
        }
    }
}
