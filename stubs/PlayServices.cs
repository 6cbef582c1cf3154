// Stand-ins for the types of the Google Mobile Ads and Google Play services plugins that the
// files in src/GoogleMobileAds and src/Com name but don't hold, and for the namespaces that
// LevelInstr imports. Declarations only: nothing here calls them, and no service is reached.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}
}

namespace GooglePlayGames
{
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
}

namespace UnityEngine.Purchasing
{
}
