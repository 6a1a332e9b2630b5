using UnityEngine;
/// <summary>
/// This is empty and holds no state.
/// </summary>
[System.Serializable]
public class menu : MonoBehaviour {

    public menu() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
}
