/*
 * Draws bloodTexture over the whole screen on each GUI pass, tinted by a color that fades from
 * startColor to endColor over duration seconds after Start; the object destroys itself one second
 * after the fade ends.
 */
using UnityEngine;

public class Blood_Splatter: MonoBehaviour{

	public Texture2D bloodTexture;
	float t;//時間差分取得用

	public Color startColor = new Color(1.0f , 1.0f , 1.0f , 1.0f);
	public Color  endColor = new Color(1.0f , 1.0f, 1.0f , 0.0f);

	public float duration = 1.0f;//1秒間で変化する
	internal Color currentColor;

	void Start(){//開始時の処理

		t = Time.time;

		currentColor = startColor;

		Destroy(gameObject , duration + 1.0f);

	}

	void OnGUI(){

		GUI.depth = -1;//GUIの深度の一番上は0で下にいくにつれ大きい数となる。

		GUI.color = currentColor;

		GUI.DrawTexture(new Rect(0 , 0 , Screen.width  , Screen.height) , bloodTexture);

	}

	void Update(){

		// Color.Lerp clamps its factor to 0..1, so once duration has passed the tint stays at
		// endColor until destruction.
		currentColor = Color.Lerp(startColor , endColor , (Time.time - t) / duration);

	}
}
