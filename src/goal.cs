using UnityEngine;

[System.Serializable]
public class goal : MonoBehaviour {
    private GameObject endpanel;
    public goal() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// Needs an object called messagePanel2 that has an END method.
    /// </summary>
    public void OnTriggerEnter(Collider col) {
        if(col.tag == "Player"){
            endpanel = GameObject.Find("messagePanel2");
            endpanel.SendMessage("END");
        }
    }
}
