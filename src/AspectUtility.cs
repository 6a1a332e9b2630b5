using UnityEngine;

/// <summary>
/// 特定アスペクト比画面を、他画面でレターボックス表記させる為のスクリプト
/// </summary>
public class AspectUtility : MonoBehaviour
{

	/********************************************************************************/
	// 変数宣言

	/// <summary>
	/// アスペクト X値
	/// </summary>
	public float m_x_aspect = 4.0f;
	/// <summary>
	/// アスペクト Y値
	/// </summary>
	public float m_y_aspect = 3.0f;



	/********************************************************************************/
	// MonoBehaviour

	/// <summary>
	/// 起動時処理
	/// </summary>
	void Awake()
	{
		// Needs a Camera on this object. The rect is computed once here, so later resolution
		// changes are not followed.
		Camera __camera = GetComponent<Camera>();

		Rect __rect = calcAspect(m_x_aspect, m_y_aspect);
		__camera.rect = __rect;
	}

	/********************************************************************************/
	/// <summary>
	/// アスペクト比からRect を求める
	/// </summary>
	/// <param name="width">欲しいアスペクト比 X値</param>
	/// <param name="height">欲しいアスペクト比 Y値</param>
	public Rect calcAspect(float width, float height)
	{
		// アスペクト比を求める
		float base_aspect = width / height;
		// 画面に対してのアスペクト比を求める
		float window_aspect = Screen.width / (float)Screen.height;
		// 基準と現在のアスペクト比の比率を求める
		float multiple = window_aspect / base_aspect;

		// 新しく表示する大きさを求める
		Rect rect = new Rect(0f, 0f, 1f, 1f);
		// multiple < 1 means the screen is narrower than the target, so keep full width and add
		// bars top and bottom. For a 4:3 target on a 1:1 screen, multiple = 0.75, height = 0.75
		// and y = 0.125.
		if(1f > multiple)
		{
			// 短かい部分の比率を求める
			rect.x = 0f;
			rect.y = (1f - multiple) / 2f;
			// 大きさを決める
			rect.width = 1f;
			rect.height = multiple;
		}
		else
		{
			// 短かい部分の比率を求める
			float base_multiple = 1f / multiple;
			// On a wider screen, keep full height and add side bars. For 16:9 against 4:3,
			// multiple = 1.333, width = 0.75 and x = 0.125.
			rect.x = (1f - base_multiple) / 2f;
			rect.y = 0f;
			// 大きさを決める
			rect.width = base_multiple;
			rect.height = 1f;
		}

		return rect;
	}




}
