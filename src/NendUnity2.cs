using UnityEngine;

public class NendUnity2 : MonoBehaviour {

	float adDraw;//Nend広告は途中、そして終了時の時にランダムで出す用の変数

	void Awake()
	{
	}

	/// <summary>
	/// Show in nend() relies on this Load having run at Start.
	/// </summary>
	void Start()
	{
		/**************** ここから Nendのスクリプト ****************/

		NendUnityPlugin.AD.NendAdInterstitial.Instance.Load(
			"YOUR_NEND_API_KEY",    // Your API Key
			"YOUR_NEND_SPOT_ID"      // Your SpotID
		);

		/**************** ここまで Nendのスクリプト ****************/

	}

	void Update()
	{

	}

	//クリック時の処理（ここにNendを起動する処理を追加）
	void Click()
	{
		adDraw = Random.Range(1,2);
		nend();
	}

	//広告を起動する処理
	void nend()
	{
		/**************** ここから Nendのスクリプト ****************/
		NendUnityPlugin.AD.NendAdInterstitial.Instance.Show();
		
		/**************** ここまで Nendのスクリプト ****************/
	}


}
