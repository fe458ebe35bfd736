// Stand-in for the publisher's ad SDK (AMEvents.Ad): shows no ads; it logs each interstitial it
// would show, keeps the banner-off state, and raises CrossClicked when the host taps the
// cross.
using System;
using UnityEngine;

namespace AMEvents
{
	public static class Ad
	{
		public static event Action CrossClicked;

		public static void EnableCross(bool enable) { }

		/// <summary>The player taps the ad's cross; called by the host.</summary>
		public static void ClickCross() { CrossClicked?.Invoke(); }

		public static class Interstitial
		{
			public static void ShowInterstitial()
			{
				if (Banner.Disabled)
					return;
				Debug.Log("[Ad] interstitial");
			}

			public static void ShowMandatoryInterstitial()
			{
				Debug.Log("[Ad] mandatory interstitial");
			}
		}

		public static class Banner
		{
			public static bool Disabled { get; private set; }
			public static void DisableAd() { Disabled = true; }
		}
	}
}
