/*
 * Moves the player to another scene on contact: for a Player-tagged collider it shows the loading
 * panel, sends posi_name to Mr.Max_kun's SceneIdouPosition, then loads sceneName.
 */
using UnityEngine;

[System.Serializable]
public class kaidan : MonoBehaviour {

    public string posi_name;
    public string sceneName;
    private GameObject player;
    private GameObject loadpanel;

    public kaidan() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "Player"){
            loadpanel = GameObject.Find("loadPanel");
            loadpanel.SendMessage("loadon");
            player = GameObject.Find("Mr.Max_kun");
            // SendMessage calls the receiver at once, so the player has posi_name before LoadLevel
            // runs.
            player.SendMessage("SceneIdouPosition",posi_name);
            Application.LoadLevel(sceneName);
        }
    }
}
