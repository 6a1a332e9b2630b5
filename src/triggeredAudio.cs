/*
 * Plays the winner clip through the object's AudioSource each time any collider enters its
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class triggeredAudio : MonoBehaviour {
    public AudioClip winner;
    public triggeredAudio() {}
    public void Start () {
    
    }
    
    // Update is called once per frame
    public void Update () {
    
    }
    public void OnTriggerEnter(){
        GetComponent<AudioSource>().PlayOneShot(winner);
    }
}
