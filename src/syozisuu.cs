/// <summary>
/// Each frame writes the player's Item_List count at item_number into the text e as a plain decimal
/// number.
/// </summary>
[System.Serializable]
public class syozisuu : UnityEngine.MonoBehaviour {
    public Item_List script;
    private string i;
    public UnityEngine.UI.Text e;
    public int item_number;
    public syozisuu() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        e.text = "" + script.Syozisuu[item_number];
    }
    public virtual void Main() {
    }
}
