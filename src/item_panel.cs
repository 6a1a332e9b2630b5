using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class item_panel : MonoBehaviour {
    public Image this_itemimage;
    public Image item_image;

    public item_panel() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// This is empty, and it can also be reached through SendMessageUpwards from the puzzles.
    /// </summary>
    public void Click(){
    }
}
