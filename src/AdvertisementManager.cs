/*
 * Creates one horizontal banner ad at the bottom centre of the screen when the scene starts, set
 * to slide in from the left, fade out and log at the LOW debug level, with its boolean argument
 * passed as false. Update is empty, so each instance sets up the banner only once.
 */
using UnityEngine;

public class AdvertisementManager : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		AdvertisementHandler.Instantiate("YOUR_AD_UNIT_ID", 
                                         AdvertisementHandler.AdvSize.BANNER, 
		                                 AdvertisementHandler.AdvOrientation.HORIZONTAL, 
		                                 AdvertisementHandler.Position.BOTTOM, 
		                                 AdvertisementHandler.Position.CENTER_HORIZONTAL, 
		                                 false, 
		                                 AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT, 
		                                 AdvertisementHandler.AnimationOutType.FADE_OUT, 
		                                 AdvertisementHandler.LevelOfDebug.LOW);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}//EOF Update

}//EOC
