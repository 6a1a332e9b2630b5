using UnityEngine;


[System.Serializable]
public class nend : MonoBehaviour {

    public nend() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        // Survives only inside the title scene and is removed in any other scene.
        if (Application.loadedLevelName == "title") return;
        Destroy(gameObject);
    }
}
