// Stand-ins for the ad plugins (AdMob, StartApp, Heyzap, Unity Ads): ad services are not rebuilt.
// Each call logs one line with its arguments; an interstitial is ready after its load call until shown.
using UnityEngine;

namespace admob
{
	public enum AdSize { Banner, IABBanner, MediumRectangle }

	public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_RIGHT }

	public class Admob
	{
		static readonly Admob instance = new Admob();
		internal static bool ready;

		public static Admob Instance() => instance;

		public void initAdmob(string bannerID, string interstitialID) => Debug.Log($"Admob.initAdmob({bannerID}, {interstitialID})");
		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
			Debug.Log($"Admob.showBannerRelative({size}, {position}, {marginY}, {instanceName})");
		public void removeBanner(string instanceName) => Debug.Log($"Admob.removeBanner({instanceName})");
		public void removeNativeBanner(string instanceName) => Debug.Log($"Admob.removeNativeBanner({instanceName})");
		public bool isInterstitialReady() => ready;

		public void loadInterstitial()
		{
			Debug.Log("Admob.loadInterstitial()");
			ready = true;
		}

		public void showInterstitial()
		{
			Debug.Log("Admob.showInterstitial()");
			ready = false;
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() => Debug.Log("StartAppWrapper.init()");
		public static void loadAd() => Debug.Log("StartAppWrapper.loadAd()");
		public static void showSplash() => Debug.Log("StartAppWrapper.showSplash()");
		public static void showAd() => Debug.Log("StartAppWrapper.showAd()");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherID, int options) => Debug.Log($"HeyzapAds.Start({publisherID}, {options})");
	}

	public static class HZInterstitialAd
	{
		internal static bool ready;
		public static bool IsAvailable() => ready;

		public static void Fetch()
		{
			Debug.Log("HZInterstitialAd.Fetch()");
			ready = true;
		}

		public static void Show()
		{
			Debug.Log("HZInterstitialAd.Show()");
			ready = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool ready;
		public static bool IsReady() => ready;

		public static void Initialize(string gameId)
		{
			// Ready at once here. With Unity Ads, ads are fetched in the background after
			// Initialize, so IsReady can stay false for a while.
			Debug.Log($"Advertisement.Initialize({gameId})");
			ready = true;
		}

		public static void Show()
		{
			Debug.Log("Advertisement.Show()");
			ready = false;
		}
	}
}
