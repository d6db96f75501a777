/*
 * Connects the callbacks of the Twitter plugin to the game by subscribing handlers to the static
 * TwitterSNSAgent events while enabled and removing them when disabled. Most handlers only log,
 * and only when debug is true. A posted screenshot restarts twitterAnim and hides twitterButton. A
 * follow of the one listed account calls GameManager.TwitterFollowed. Awake passes this object and
 * a shared static flag to TwitterSNSAgent before requesting TwitterSNS.Instance().
 */
using UnityEngine;
using System.Collections.Generic;

public class TwitterSNSListener : MonoBehaviour
{
	public GameManager gameManager;
	public Animation twitterAnim;
	public GameObject twitterButton;




	/////////////////////////////////////////////////////////////////////////////
	public bool debug = true;

	/// <summary>
	/// Being static, this one value is shared by every instance of the class and persists across
	/// scene loads; it is passed by ref so that the agent can change it.
	/// </summary>
	private static bool _instanceFound = false;


    private void Awake()
    {
        // The retain step runs before the plugin instance is requested.
        TwitterSNSAgent.RetainGameObject( ref _instanceFound, this.gameObject, null );
        TwitterSNS.Instance();
    }


    /// <summary>
    /// Handlers attach here rather than in Awake so that they follow the component's enabled state;
    /// because the events are static, a handler left attached would keep this object referenced.
    /// </summary>
    private void OnEnable()
    {
        // 이 클래스의 활성화시 이벤트 핸들러 등록
	    TwitterSNSAgent.OnUserLoggedIn += OnUserLoggedIn;
	    TwitterSNSAgent.OnUserFailedToLogIn += OnUserFailedToLogIn;
	    TwitterSNSAgent.OnUserLoggedOut += OnUserLoggedOut;
	    TwitterSNSAgent.OnScreenShotPosted += OnScreenShotPosted;
	    TwitterSNSAgent.OnFailedToPostScreenShot += OnFailedToPostScreenShot;
	    TwitterSNSAgent.OnMessagePosted += OnMessagePosted;
	    TwitterSNSAgent.OnFailedToPostMessage += OnFailedToPostMessage;
	    TwitterSNSAgent.OnUserInfoArrived += OnUserInfoArrived;
	    TwitterSNSAgent.OnFailedToGetUserInfo += OnFailedToGetUserInfo;
	    TwitterSNSAgent.OnUserTimelineDataArrived += OnUserTimelineDataArrived;
	    TwitterSNSAgent.OnFailedToGetUserTimelineData += OnFailedToGetUserTimelineData;
	    TwitterSNSAgent.OnImagePosted += OnImagePosted;
	    TwitterSNSAgent.OnFailedToPostImage += OnFailedToPostImage;
	    TwitterSNSAgent.OnUserFollowed += OnUserFollowed;
	    TwitterSNSAgent.OnFailedToFollowUser += OnFailedToFollowUser;
    }


    /// <summary>
    /// This method must remove exactly the handlers added in OnEnable, so a new event needs a line
    /// in both methods or a disabled listener keeps receiving it.
    /// </summary>
    private void OnDisable()
    {
	    // 이 클래스의 비활성화시 이벤트 핸들러 해제
	    TwitterSNSAgent.OnUserLoggedIn -= OnUserLoggedIn;
	    TwitterSNSAgent.OnUserFailedToLogIn -= OnUserFailedToLogIn;
	    TwitterSNSAgent.OnUserLoggedOut -= OnUserLoggedOut;
	    TwitterSNSAgent.OnScreenShotPosted -= OnScreenShotPosted;
	    TwitterSNSAgent.OnFailedToPostScreenShot -= OnFailedToPostScreenShot;
	    TwitterSNSAgent.OnMessagePosted -= OnMessagePosted;
	    TwitterSNSAgent.OnFailedToPostMessage -= OnFailedToPostMessage;
	    TwitterSNSAgent.OnUserInfoArrived -= OnUserInfoArrived;
	    TwitterSNSAgent.OnFailedToGetUserInfo -= OnFailedToGetUserInfo;
	    TwitterSNSAgent.OnUserTimelineDataArrived -= OnUserTimelineDataArrived;
	    TwitterSNSAgent.OnFailedToGetUserTimelineData -= OnFailedToGetUserTimelineData;
	    TwitterSNSAgent.OnImagePosted -= OnImagePosted;
	    TwitterSNSAgent.OnFailedToPostImage -= OnFailedToPostImage;
	    TwitterSNSAgent.OnUserFollowed -= OnUserFollowed;
	    TwitterSNSAgent.OnFailedToFollowUser -= OnFailedToFollowUser;
    }


    // 유저가 성공적으로 로그인 한 경우
    private void OnUserLoggedIn()
    {
	    // Only logs; the login result is not passed on to the game.
	    if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnUserLoggedIn() Fired." );
	    
    }


    // 유저가 로그인에 실패한 경우
    private void OnUserFailedToLogIn( string err )
    {
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnUserFailedToLogIn() Fired. Error: " + err );
    }


    // 유저가 로그아웃 한 경우
    private void OnUserLoggedOut()
    {
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnUserLoggedOut() Fired." );
    }
	/////////////////////////////////////////////////////////////////////////////




	/// <summary>
	/// 스크린샷 처리 설정
	/// </summary>
	private void OnScreenShotPosted()
	{
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnScreenShotPosted() Fired." );

		// The object is activated first so that Stop and Play act on an active Animation, and
		// calling Stop before Play restarts the default clip from its start even if it was still
		// running.
		twitterAnim.gameObject.SetActive(true);
		twitterAnim.Stop();
		// The button is hidden only on success, so a failed post leaves it visible.
		twitterButton.SetActive(false);
		twitterAnim.Play();		
	}


	//스크린샷 이벤트 실패시 처리 설정
	private void OnFailedToPostScreenShot(string err)
    {
	    if (debug == true) Debug.Log(this.GetType().ToString() + " - OnFailedToPostScreenShot() Fired. Error: " + err);
    }



	
	/// <summary>
	/// 이미지 처리 설정
	/// </summary>
	private void OnImagePosted()
	{
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnImagePosted() Fired." );
	}


	//이미지 이벤트 실패시 처리 설정
	private void OnFailedToPostImage(string err)
    {
	    if (debug == true) Debug.Log(this.GetType().ToString() + " - OnFailedToPostImage() Fired. Error: " + err);
    }




	
	/// <summary>
	/// 멘션(메세지) 처리 설정
	/// </summary>
	private void OnMessagePosted()
	{
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnMessagePosted() Fired." );
	}


	//멘션 이벤트 실패시 처리 설정
	private void OnFailedToPostMessage(string err)
    {
	    if (debug == true) Debug.Log(this.GetType().ToString() + " - OnFailedToPostMessage() Fired. Error: " + err);
    }




	
	/// <summary>
	/// 타임라인 처리 설정
	/// </summary>
    private void OnUserTimelineDataArrived( List<TwitterTimelineStatus> statuses )
    {
	    // When debug is false, the whole body is skipped, including the per-status loop.
	    if ( debug == true )
	    {
		    Debug.Log( this.GetType().ToString() + " - OnUserTimelineDataArrived() Fired." );

		    // A null list logs only the header line, and an empty list logs nothing more.
		    if ( statuses != null )
		    {
			    for ( int i = 0; i < statuses.Count; i++ )
			    {
				    Debug.Log( "StatusInfo["+ i + "]: id -> " + statuses[i].id + ", dateCreated -> " + statuses[i].dateCreated.ToString() + ", text -> " + statuses[i].text );
			    }
		    }
	    }
    }


	//타임라인 이벤트 실패시 처리 설정
    private void OnFailedToGetUserTimelineData( string err )
    {
	    if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnFailedToGetUserTimelineData() Fired. Error: " + err );
    }




	
	/// <summary>
	/// 유져정보(연동된 트위터계정의 정보) 처리 설정
	/// </summary>
    // 정보 이벤트
    private void OnUserInfoArrived(TwitterUserInfo userInfo)
    {
	    // userInfo is dereferenced only when debug is true, so with debug off a null value passes
	    // without effect.
	    if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnUserInfoArrived Fired. id -> " + userInfo.id + ", screenName -> " + userInfo.screenName );
	}


    // 정보 이벤트 실패시
    private void OnFailedToGetUserInfo( string err )
    {
	    if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnFailedToGetUserInfo() Fired. Error: " + err );
    }




	
	/// <summary>
	/// 팔로우 처리 설정
	/// </summary>
	//팔로우 성공 이벤트
	private void OnUserFollowed(string userScreenName)
    {
	    if (debug == true) Debug.Log(this.GetType().ToString() + " - OnUserFollowed() Fired. userScreenName: " + userScreenName);

	    // Only an exact, case-sensitive match on the one listed screen name calls
	    // GameManager.TwitterFollowed; any other followed account is only logged.
	    switch (userScreenName)
	    {
			case  "EvdaTorStudio":
				gameManager.TwitterFollowed();
				break;
	    }
    }


    //팔로우 실패시 이벤트
	private void OnFailedToFollowUser(string userScreenName, string err)
    {
	    // Failures never reach GameManager, so TwitterFollowed is called only from the success
	    // handler.
	    if (debug == true) Debug.Log(this.GetType().ToString() + " - OnFailedToFollowUser() Fired. userScreenName -> " + userScreenName + ", Error -> " + err);
    }
}
