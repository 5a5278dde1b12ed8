// Stand-in for the ad plugin. There is no ad network here: no banner is ever shown. The calls
// keep the state that the scripts read and print what was asked. LicenceCheck is the plugin's
// licence check; it always refuses, and nothing makes it pass.
using UnityEngine;

public static class AdvertisementHandler
{
	public enum AdvSize { BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM, CENTER_HORIZONTAL }
	public enum AnimationInType { SLIDE_IN_LEFT }
	public enum AnimationOutType { FADE_OUT }
	public enum LevelOfDebug { LOW }

	public static bool addsEnabeld;
	public static bool addsHide;

	public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
		bool autoShow, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug debug)
	{
		Debug.Log("Ads: banner " + adUnitId + " " + size + " " + orientation + " at " + vertical + " " + horizontal + ", in " + animationIn + ", out " + animationOut + "; no ad network, none is shown.");
	}

	public static bool LicenceCheck()
	{
		Debug.Log("Ads: licence refused.");
		return false;
	}

	public static void EnableAds() { addsEnabeld = true; }
	public static void DisableAds() { addsEnabeld = false; }
	public static void ShowAds() { addsHide = true; Debug.Log("Ads: show asked; licence refused, no banner."); }
	public static void HideAds() { addsHide = false; Debug.Log("Ads: hide asked."); }
}
