using UnityEngine;

[System.Serializable]
public class hondana : MonoBehaviour {

    public int flag_number;
    public Animation ani;
    public hondana() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        // Play is called every frame while the flag is set, which keeps the animation running or
        // restarts it.
        if (PlayerPrefs.GetInt("flag"+flag_number)!=0)
        ani.Play();
    }
}
