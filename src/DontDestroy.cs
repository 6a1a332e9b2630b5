/*
 * Keeps its object across scene loads, then destroys it on the first frame the loaded level is
 * title.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour {

    public DontDestroy() {}

    // Use this for initialization
    public void Awake () {
        DontDestroyOnLoad(gameObject);
    }

    public void Start () {
    
    }
    
    public void Update () {
    if (Application.loadedLevelName == "title") {
        Destroy(gameObject);}
    }
}
