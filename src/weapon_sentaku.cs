/// <summary>
/// Stores a weapon name passed to Weapon. Click then sends that name as a message to the player
/// object, and Click2 shows a confirmation text: "used it." for KYUKYUYAKU, and an equip message
/// otherwise.
/// </summary>
[System.Serializable]
public class weapon_sentaku : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject player;
    private string weaponname;
    public UnityEngine.UI.Text message;
    public weapon_sentaku() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Weapon(string weapon) {
        weaponname = weapon;
    }
    public virtual void Click() {
        player.SendMessage(weaponname);
    }
    public virtual void Click2() {
        if (weaponname == "KYUKYUYAKU") this.message.text = "used it."; else this.message.text = "I was equipped.";
    }
    public virtual void Main() {
    }
}
