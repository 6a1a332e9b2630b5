// Stand-in for the nend ad plug-in's interstitial. There is no ad network here: it notes what was
// loaded and how often an ad was shown; Show before Load shows nothing.
namespace NendUnityPlugin.AD {
	public class NendAdInterstitial {
		public static NendAdInterstitial Instance { get; internal set; } = new NendAdInterstitial();

		public string apiKey, spotId;
		public int shown;

		public void Load(string apiKey, string spotId) { this.apiKey = apiKey; this.spotId = spotId; }
		public void Show() { if (apiKey != null) shown++; }
	}
}
