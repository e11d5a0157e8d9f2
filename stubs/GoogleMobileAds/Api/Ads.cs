/*
 * Stand-in for the mobile ad service's API (not its code; no network): a banner and an
 * interstitial that keep their state and print a line when shown or hidden, so a user sees them.
 */
using System;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("[ad] banner requested");
		}

		public void Show() {
			Console.WriteLine("[ad] banner shown");
		}

		public void Hide() {
			Console.WriteLine("[ad] banner hidden");
		}
	}

	public class InterstitialAd {
		private bool loaded;

		public InterstitialAd(string adUnitId) {
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
			Console.WriteLine("[ad] interstitial requested");
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Console.WriteLine("[ad] interstitial shown");
		}
	}
}
