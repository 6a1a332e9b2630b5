/// <summary>
/// Turns the referenced camera's rendering on or off through On and Off; Start, Update and Main do
/// nothing.
/// </summary>
[System.Serializable]
public class cameratest : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera cam;
    public cameratest() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void On() {
        cam.enabled = true;
    }
    public virtual void Off() {
        cam.enabled = false;
    }
    public virtual void Main() {
    }
}
