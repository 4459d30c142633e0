// Stand-in for the Chartboost ad service: there is no ad network. A cache call is remembered, so
// that the matching has-call answers true after it; nothing is shown.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location)
		{
			return interstitials.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			interstitials.Add(location);
		}

		public static bool hasMoreApps(CBLocation location)
		{
			return moreApps.Contains(location);
		}

		public static void cacheMoreApps(CBLocation location)
		{
			moreApps.Add(location);
		}
	}
}
