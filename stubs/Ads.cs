// Stand-ins for the ad plugins that the scripts call: the AdMob plugin (namespace admob), Unity
// Ads (UnityEngine.Advertisements) and Heyzap. No ad service is reached: banners are held by
// name, and an interstitial is ready only after a load (or fetch) and is used up by a show.
// Nothing here sets ADSUNLOCK.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);
		public static readonly AdSize MediumRectangle = new AdSize (300, 250);
		readonly int width, height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return width + "x" + height;
		}
	}

	public enum AdPosition
	{
		TOP_CENTER,
		TOP_RIGHT,
		BOTTOM_RIGHT
	}

	public class Admob
	{
		static Admob instance;
		// What is up, by name: size and position, and the unit of a native banner.
		internal readonly SortedDictionary<string, string> banners = new SortedDictionary<string, string> ();
		internal readonly SortedDictionary<string, string> nativeBanners = new SortedDictionary<string, string> ();
		internal bool interstitialReady;

		public static Admob Instance ()
		{
			return instance ?? (instance = new Admob ());
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName)
		{
			banners [instanceName] = size + " " + position;
		}

		public void removeBanner (string instanceName)
		{
			banners.Remove (instanceName);
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string nativeID, string instanceName)
		{
			nativeBanners [instanceName] = size + " " + position + " " + nativeID;
		}

		public void removeNativeBanner (string instanceName)
		{
			nativeBanners.Remove (instanceName);
		}

		public void loadInterstitial ()
		{
			interstitialReady = true;
		}

		public bool isInterstitialReady ()
		{
			return interstitialReady;
		}

		public void showInterstitial ()
		{
			if (interstitialReady)
				Debug.Log ("[ad] AdMob interstitial shown");
			interstitialReady = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// No ad is ready here; only a test's own call sets this.
		internal static bool ready;

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			if (ready)
				Debug.Log ("[ad] Unity Ads video shown");
			ready = false;
		}
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		internal static bool available;

		public static bool IsAvailable ()
		{
			return available;
		}

		public static void fetch ()
		{
			available = true;
		}

		public static void Show ()
		{
			if (available)
				Debug.Log ("[ad] Heyzap interstitial shown");
			available = false;
		}
	}
}
