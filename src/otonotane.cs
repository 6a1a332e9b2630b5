using UnityEngine;

[System.Serializable]
public class otonotane : MonoBehaviour {
    public float time;
    private float timer;
    public otonotane() {}

    // Use this for initialization
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
        // Used for sound effects that clean themselves up, removed after time seconds.
        timer += Time.deltaTime;
        if (timer >= time){
            Destroy(gameObject);
        }
    }
}
