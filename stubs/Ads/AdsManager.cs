// Stand-in for the ad services' manager, which is not here: no ad can be shown, so each call writes
// one line "ad: <call>" on standard output.
using System;
using System.Runtime.CompilerServices;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () { Ad (); }
	public void DestroyNativeLargeTopLeft () { Ad (); }
	public void DestroyNativeLargeTopRight () { Ad (); }
	public void ShownativeaddsmallBottomRight () { Ad (); }
	public void DestroyNativeSmallBottomRight () { Ad (); }
	public void ShownativeaddsmallTopCentre () { Ad (); }
	public void DestroyNativeSmallTopCentre () { Ad (); }
	public void ShowAppLovin () { Ad (); }
	public void ShowApLovinRewardedVideo () { Ad (); }

	static void Ad ([CallerMemberName] string call = null) { Console.WriteLine ("ad: " + call); }
}
