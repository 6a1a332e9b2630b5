using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class message : MonoBehaviour {
    public Text te;
    public message() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    /// <summary>
    /// Each call schedules a clear in 1.5 s, dropping the clear left over from an earlier message.
    /// </summary>
    public void Message (string message) {
        te.text = message;
        CancelInvoke("MessageToziru");
        Invoke("MessageToziru",1.5f);
    }
    public void MessageToziru () {
        te.text = "";
    }
}
