/*
 * Fills the screen with bloodTexture, tinted by a color that Update fades from startColor to
 * endColor over duration seconds from Start, and destroys the object one second after the fade
 * ends.
 */
using UnityEngine;

[System.Serializable]
public class BloodSplatter : MonoBehaviour {

    public Texture bloodTexture;
    public Color startColor;
    public Color endColor;
    public float duration;
    private float t;
    internal Color currentColor;

    public BloodSplatter() {
        startColor = new Color(1, 1, 1, 1);
        endColor = new Color(1, 1, 1, 0);
        duration = 1f;
    }

    public void Start() {
        t = Time.time;
        currentColor =startColor;
        Destroy(gameObject,duration+1);
    }
    public void OnGUI() {
        GUI.depth = -1;
        GUI.color = currentColor;
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bloodTexture);
    }

    public void Update() {        
        // Lerp clamps its factor, so with the defaults the alpha is 0.5 at 0.5 s and stays 0 from
        // 1 s on.
        currentColor = Color.Lerp(startColor,endColor,(Time.time-t)/duration);
    }
}
