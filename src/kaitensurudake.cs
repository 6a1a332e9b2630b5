using UnityEngine;

[System.Serializable]
public class kaitensurudake : MonoBehaviour {

    public kaitensurudake() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
}
