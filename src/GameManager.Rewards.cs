/*
 * Grants one-time rewards: each method acts only while its shopList slot is "0", sets it to "1",
 * stores the flag with ObscuredPrefs and unlocks a Play Games achievement if signed in.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using PathologicalGames;
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	public void TwitterFollowed ()
	{
		switch(shopList[23])
		{
		case "0":
			shopList[23] = "1";
			ObscuredPrefs.SetString("Bird", "1");
			
			Shop();
			
			if(PlayGameServices.isSignedIn())
			{
				PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_BIRD", true);
			}
			break;
		}
	}

	public void RemovedAd ()
	{
		switch(shopList[25])
		{
		case "0":
			shopList[25] = "1";
			ObscuredPrefs.SetString("RemoveAds", "1");
			
			switch(shopList[22])
			{
			case "0":
				shopList[22] = "1";
				ObscuredPrefs.SetString("Bruce", "1");
				
				Shop();
				
				if(PlayGameServices.isSignedIn())
				{
					PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_BRUCE", true);
				}
				break;
			}
			
			// Runs whether or not slot 22 was just granted, returning the shop to its first page
			// and then removing the banner ad.
			shopPageNumber = 0;
			Shop();
			
			if(AdmobAd.Instance().IsAdEnabled())
	        {
	            AdmobAd.Instance().DestroyBannerAd();
				AdmobAd.Instance().DisableAd();
	        }
			break;
		}
	}
}
