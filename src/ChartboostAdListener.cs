using UnityEngine;

/// <summary>
/// Receives Chartboost More Apps and interstitial events; every handler only writes a log line
/// while debug is true.
/// </summary>
public class ChartboostAdListener : MonoBehaviour
{
    /// <summary>
    /// Defaults to true, so every event is logged unless the scene turns it off.
    /// </summary>
    public bool debug = true;

    // Code used by events fired by native code
    #region SingletonEventsFired
        // Ensure that there is only one instance of this GameObject
        static bool _instanceFound = false;
        /// <summary>
        /// The static flag is shared by all instances, so ChartboostAdAgent.RetainGameObject can
        /// tell the first listener from a later copy.
        /// </summary>
        void Awake()
        {
            ChartboostAdAgent.RetainGameObject(ref _instanceFound, gameObject, null);
			// Calling the accessor here makes the ChartboostAd instance exist as soon as the
			// listener wakes, before any event arrives.
			ChartboostAd.Instance();
        }
    #endregion

    #region AdViewEvents
        /// <summary>
        /// Each handler added here is removed in OnDisable; without the matching removal, the
        /// static events would keep calling a disabled or destroyed listener.
        /// </summary>
        void OnEnable()
        {
            ChartboostAdAgent.OnReceiveAdMoreApps                       += OnReceiveAdMoreApps;
            ChartboostAdAgent.OnFailedToReceiveAdMoreApps               += OnFailedToReceiveAdMoreApps;

            ChartboostAdAgent.OnPresentScreenMoreApps                   += OnPresentScreenMoreApps;
            ChartboostAdAgent.OnDismissScreenMoreApps                   += OnDismissScreenMoreApps;
            ChartboostAdAgent.OnLeaveApplicationMoreApps                += OnLeaveApplicationMoreApps;
            ChartboostAdAgent.OnReceiveAdInterstitial				    += OnReceiveAdInterstitial;
			ChartboostAdAgent.OnFailedToReceiveAdInterstitial           += OnFailedToReceiveAdInterstitial;

			ChartboostAdAgent.OnPresentScreenInterstitial               += OnPresentScreenInterstitial;
			ChartboostAdAgent.OnDismissScreenInterstitial   			+= OnDismissScreenInterstitial;
			ChartboostAdAgent.OnLeaveApplicationInterstitial            += OnLeaveApplicationInterstitial;    
            ChartboostAdAgent.OnAdMoreAppsClicked                       += OnAdMoreAppsClicked;
            ChartboostAdAgent.OnAdInterstitialClicked                   += OnAdInterstitialClicked;          
        }

        void OnDisable()
        {
            ChartboostAdAgent.OnReceiveAdMoreApps                       -= OnReceiveAdMoreApps;
            ChartboostAdAgent.OnFailedToReceiveAdMoreApps               -= OnFailedToReceiveAdMoreApps;

            ChartboostAdAgent.OnPresentScreenMoreApps                   -= OnPresentScreenMoreApps;
            ChartboostAdAgent.OnDismissScreenMoreApps                   -= OnDismissScreenMoreApps;
            ChartboostAdAgent.OnLeaveApplicationMoreApps                -= OnLeaveApplicationMoreApps;
            ChartboostAdAgent.OnReceiveAdInterstitial				    -= OnReceiveAdInterstitial;
			ChartboostAdAgent.OnFailedToReceiveAdInterstitial           -= OnFailedToReceiveAdInterstitial;

			ChartboostAdAgent.OnPresentScreenInterstitial               -= OnPresentScreenInterstitial;
			ChartboostAdAgent.OnDismissScreenInterstitial               -= OnDismissScreenInterstitial;
			ChartboostAdAgent.OnLeaveApplicationInterstitial            -= OnLeaveApplicationInterstitial; 
            ChartboostAdAgent.OnAdMoreAppsClicked                       -= OnAdMoreAppsClicked;
            ChartboostAdAgent.OnAdInterstitialClicked                   -= OnAdInterstitialClicked;
        }

        /// <summary>
        /// Client callback that an ad has been loaded for the location parameter.
        /// </summary>
        void OnReceiveAdMoreApps(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnReceiveAdMoreApps() Fired. Location: " + location);
            }
        }

        /// <summary>
        /// Client callback that an ad request has failed to load for the specified location.
        /// </summary>
        void OnFailedToReceiveAdMoreApps(string location, string err)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAdMoreApps() Fired. Location: " + location + ", Error: " + err);
            }
        }

        /// <summary>
        /// Client callback that the ad view has displayed, and takes over the screen.
        /// </summary>
        void OnPresentScreenMoreApps(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnPresentScreenMoreApps() Fired. Location: " + location);
            }
        }

        /// <summary>
        /// Client callback that the ad view has dismissed.
        /// </summary>
        void OnDismissScreenMoreApps(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnDismissScreenMoreApps() Fired. Location: " + location);
            }
        }

        /// <summary>
        ///  Client callback that the ad is about to leave the application.
        /// </summary>
        void OnLeaveApplicationMoreApps(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnLeaveApplicationMoreApps() Fired. Location: " + location);
            }
        }

        /// <summary>
        /// Client callback that an ad interstitial has loaded for the specified location.
        /// </summary>
        void OnReceiveAdInterstitial(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnReceiveAdInterstitial() Fired. Location: " + location);
            }
        }

        /// <summary>
        /// Client callback that an ad request has failed to load for the interstitial at the specified location.
        /// </summary>
        void OnFailedToReceiveAdInterstitial(string location, string err)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAdInterstitial() Fired. Location: " + location + ", Error: " + err);
            }
        }
        
        /// <summary>
        /// Client callback that the interstitial has displayed, and takes over the screen.
        /// </summary>
        void OnPresentScreenInterstitial(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnPresentScreenInterstitial() Fired. Location: " + location);
            }
        }

        /// <summary>
        /// Client callback that the interstitial has dismissed.
        /// </summary>
        void OnDismissScreenInterstitial(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnDismissScreenInterstitial() Fired. Location: " + location);
            }
        }

        /// <summary>
        ///  Client callback that the interstitial is about to leave the application.
        /// </summary>
        void OnLeaveApplicationInterstitial(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnLeaveApplicationInterstitial() Fired. Location: " + location);
            }
        }

        void OnAdMoreAppsClicked(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnAdMoreAppsClicked() Fired. Location: " + location);
            }
        }
        
        void OnAdInterstitialClicked(string location)
        {
            if (debug)
            {
                Debug.Log(this.GetType().ToString() + " - OnAdInterstitialClicked() Fired. Location: " + location);
            }
        }
    #endregion
}
