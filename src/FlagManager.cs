/*
 * Keeps one FlagManager holding 128 boolean flags. Instance finds or creates it on first use, and
 * Awake keeps that one across scene loads and destroys any other copy.
 */
using UnityEngine;

public class FlagManager : MonoBehaviour {
	private static FlagManager instance;
	public static FlagManager Instance {
		get {
			if (instance == null) {//nullの場合新規作成する
				instance = FindObjectOfType<FlagManager>();
				if(instance == null) {
					instance = new GameObject("FlagManager").AddComponent<FlagManager>();
				}
			}
			return instance;//nullでなければ再利用する
		}
	}

	public bool[] flags = new bool[128];

	void Awake() {
		if(Instance == this) {
			DontDestroyOnLoad(gameObject);
		}else {
			Destroy(gameObject);
		}
	}

	[ContextMenu("ResetFlags")]
	public void ResetFlags() {
		// Reallocating at the same length sets every flag to false.
		flags = new bool[flags.Length];
	}
}
