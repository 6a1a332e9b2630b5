/*
 * Loads the Start scene additively unless an object named Mr.Max_kun already exists, then at Start
 * tells loadPanel to run loadoff and action_seartharea to run actioncancel.
 */
using UnityEngine;

[System.Serializable]
public class b : MonoBehaviour {
	private GameObject LoadPanel;
    public GameObject player;
    private GameObject actionarea;
    
    public b() {}
    public void Awake(){
	    if(GameObject.Find("Mr.Max_kun"))return;
        Application.LoadLevelAdditive("Start");
    }

    public void Start () {
        LoadPanel = GameObject.Find("loadPanel");
        LoadPanel.SendMessage("loadoff");
        actionarea = GameObject.Find("action_seartharea");
        actionarea.SendMessage("actioncancel");
    }

    public void Update () {
    
    }
}
