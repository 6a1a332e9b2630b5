[System.Serializable]
public class cameratest : UnityEngine.MonoBehaviour {
    public UnityEngine.Camera cam;
    public cameratest() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    /// <summary>
    /// Enables only the camera component; its GameObject and other components stay as they are.
    /// </summary>
    public virtual void On() {
        ((UnityEngine.Behaviour)cam).enabled = true;
    }
    public virtual void Off() {
        ((UnityEngine.Behaviour)cam).enabled = false;
    }
    public virtual void Main() {
    }
}
