using UnityEngine;

/// <summary>
/// This holds no logic.
/// </summary>
[System.Serializable]
public class PlayerController : MonoBehaviour {
	public PlayerController() {}

	// Use this for initialization
	public void Start () {	
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
