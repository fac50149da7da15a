// Stand-in for the StartApp ad plug-in, which is not here: each call writes one line "ad: <call>" on
// standard output; no exit ad can be shown, so the back key is never taken.
using System;

namespace StartApp {
	public static class StartAppWrapper {
		public static void loadAd () { Console.WriteLine ("ad: loadAd"); }

		/// <summary>False: no exit ad was shown.</summary>
		public static bool onBackPressed (string gameObjectName) {
			Console.WriteLine ("ad: onBackPressed");
			return false;
		}
	}
}
