using UnityEngine;
using CurrentScene = GameManager.CurrentScene;

/// <summary>
/// Receives AdMob banner and interstitial events and hides the banner whenever a banner event fires
/// in gameplay or the menu.
/// </summary>
public class AdmobAdListener : MonoBehaviour
{
    public bool debug = true;

    // Code used by events fired by native code
    #region SingletonEventsFired
        // Ensure that there is only one instance of this GameObject
        static bool _instanceFound = false;
        void Awake()
        {
            // The static flag is shared by every instance, so AdmobAdAgent.RetainGameObject can
            // tell a first listener from a later copy.
            AdmobAdAgent.RetainGameObject(ref _instanceFound, gameObject, null);
			AdmobAd.Instance();
        }
    #endregion

    #region AdViewEvents
        /// <summary>
        /// Handlers are added on enable and removed on disable in matching pairs; an unmatched +=
        /// would run a handler twice per event, and a missing -= would keep the static events
        /// pointing at a destroyed listener.
        /// </summary>
        void OnEnable()
        {
            AdmobAdAgent.OnReceiveAd                            += OnReceiveAd;
            AdmobAdAgent.OnFailedToReceiveAd                    += OnFailedToReceiveAd;

            AdmobAdAgent.OnPresentScreen                        += OnPresentScreen;
            AdmobAdAgent.OnDismissScreen                        += OnDismissScreen;
            AdmobAdAgent.OnLeaveApplication                     += OnLeaveApplication;
            AdmobAdAgent.OnReceiveAdInterstitial				+= OnReceiveAdInterstitial;
			AdmobAdAgent.OnFailedToReceiveAdInterstitial        += OnFailedToReceiveAdInterstitial;

			AdmobAdAgent.OnPresentScreenInterstitial            += OnPresentScreenInterstitial;
			AdmobAdAgent.OnDismissScreenInterstitial   			+= OnDismissScreenInterstitial;
			AdmobAdAgent.OnLeaveApplicationInterstitial         += OnLeaveApplicationInterstitial;
			AdmobAdAgent.OnAdShown                              += OnAdShown;
            AdmobAdAgent.OnAdHidden                             += OnAdHidden;
        }

        void OnDisable()
        {
            AdmobAdAgent.OnReceiveAd                            -= OnReceiveAd;
            AdmobAdAgent.OnFailedToReceiveAd                    -= OnFailedToReceiveAd;

            AdmobAdAgent.OnPresentScreen                        -= OnPresentScreen;
            AdmobAdAgent.OnDismissScreen                        -= OnDismissScreen;
            AdmobAdAgent.OnLeaveApplication                     -= OnLeaveApplication;
            AdmobAdAgent.OnReceiveAdInterstitial				-= OnReceiveAdInterstitial;
			AdmobAdAgent.OnFailedToReceiveAdInterstitial        -= OnFailedToReceiveAdInterstitial;

			AdmobAdAgent.OnPresentScreenInterstitial            -= OnPresentScreenInterstitial;
			AdmobAdAgent.OnDismissScreenInterstitial            -= OnDismissScreenInterstitial;
			AdmobAdAgent.OnLeaveApplicationInterstitial         -= OnLeaveApplicationInterstitial;
			AdmobAdAgent.OnAdShown                              -= OnAdShown;
            AdmobAdAgent.OnAdHidden                             -= OnAdHidden;
        }

        /// <summary>
        /// Client callback that an ad request has loaded an ad into the view.
        /// </summary>
        void OnReceiveAd()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnReceiveAd() Fired.");
            }
			
            // A banner that loads during gameplay or the menu is hidden right away. In other
            // scenes it stays as the SDK shows it.
            switch (GameManager.currentScene)
            {
                case CurrentScene.Gameplay:
			        // After DisableAd from ad removal this check fails, so nothing is hidden
			        // because nothing should be showing.
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
                    
				case CurrentScene.Menu:
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
            }
        }

        /// <summary>
        /// Client callback that an ad request failed to load an ad into the view.
        /// </summary>
        void OnFailedToReceiveAd(string err)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAd() Fired. Error: " + err);
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user touches the ad as it prepares to take more interaction,
        /// such as going to the safari browser.
        /// </summary>
        void OnPresentScreen()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnPresentScreen() Fired.");
            }
			
            // Touching a banner in gameplay or the menu hides it as the ad's screen opens.
            switch (GameManager.currentScene)
            {
                case CurrentScene.Gameplay:
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
                    
				case CurrentScene.Menu:
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user leaves the ad and control is returned to your app.
        /// </summary>
        void OnDismissScreen()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnDismissScreen() Fired.");
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user touches the ad and chooses "open" to confirm that it
        /// wants to leave your application (typically launching the safari browser).
        /// </summary>
        void OnLeaveApplication()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnLeaveApplication() Fired.");
            }
        }

        /// <summary>
        /// Client callback that an ad request has loaded an ad into the interstitial.
        /// </summary>
        void OnReceiveAdInterstitial()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnReceiveAdInterstitial() Fired.");
            }
        }

        /// <summary>
        /// Client callback that an ad request failed to load an ad into the interstitial.
        /// </summary>
        void OnFailedToReceiveAdInterstitial(string err)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAdInterstitial() Fired. Error: " + err);
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user touches the ad as it prepares to take more interaction,
        /// such as going to the safari browser.
        /// </summary>
        void OnPresentScreenInterstitial()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnPresentScreenInterstitial() Fired.");
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user leaves the ad and control is returned to your app.
        /// </summary>
        void OnDismissScreenInterstitial()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnDismissScreenInterstitial() Fired.");
            }
        }

        /// <summary>
        /// Client callback that is invoked when the user touches the ad and chooses "open" to confirm that it
        /// wants to leave your application (typically launching the safari browser).
        /// </summary>
        void OnLeaveApplicationInterstitial()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnLeaveApplicationInterstitial() Fired.");
            }
        }

        void OnAdShown()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnAdShown() Fired.");
            }
			
            // Hides any banner that gets shown in gameplay or the menu, so these scenes stay
            // banner-free even if other code shows it.
            switch (GameManager.currentScene)
            {
                case CurrentScene.Gameplay:
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
                    
				case CurrentScene.Menu:
			        if(AdmobAd.Instance().IsAdEnabled())
			        {
						AdmobAd.Instance().HideBannerAd();
			        }
				break;
            }
        }

        void OnAdHidden()
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnAdHidden() Fired.");
            }
        }
    #endregion
}
