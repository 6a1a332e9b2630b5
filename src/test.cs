/// <summary>
/// Click_re loads the "menu" scene additively, so the current scene's objects stay loaded alongside
/// it.
/// </summary>
[System.Serializable]
public class test : UnityEngine.MonoBehaviour {
    public test() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Click_re() {
        UnityEngine.Application.LoadLevelAdditive("menu");
    }
    public virtual void Main() {
    }
}
