/*
 * Runs the share screen, where the player can post the game to Facebook or Twitter and earn reward
 * credits. setup caches the labels and buttons, hides the Google Plus and VK buttons and starts
 * the Facebook SDK. Each share click disables the return and share buttons. The callback that ends
 * the flow enables them again, on success or failure. Twitter posts with a stored access token
 * when there is one. Without it, a request token is fetched by coroutine, the authorization page
 * is opened and the PIN canvas is shown. A successful post grants credits only while PlayerProfile
 * reports a reward as available, and it records the publication date.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Twitter;
using Facebook.Unity;

public class ShareWithFriendsCanvas : MonoBehaviour
{
	public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
	public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";
	
	private const string PLAYER_PREFS_TWITTER_USER_ID = "TwitterUserID";
	private const string PLAYER_PREFS_TWITTER_USER_SCREEN_NAME = "TwitterUserScreenName";
	private const string PLAYER_PREFS_TWITTER_USER_TOKEN = "TwitterUserToken";
	private const string PLAYER_PREFS_TWITTER_USER_TOKEN_SECRET = "TwitterUserTokenSecret";
	
	/// <summary>
	/// Holds the first instance to wake. The static postTweet starts its coroutine through it, so
	/// an instance must have run Awake before any tweet is posted.
	/// </summary>
	private static ShareWithFriendsCanvas singleton;
	
	public static GameObject ui;
	
	/// <summary>
	/// Holds the canvas that the return button and Escape go back to; each
	/// activateAndSetReturnCanvas call replaces it.
	/// </summary>
	public static GameObject prevCanvas;
	
	private static GameObject shareByFacebookRewardAmountText;
	
	private static GameObject shareByFacebookButtonText;
	
	private static GameObject shareByFacebookRewardedButtonText;
	
	private static GameObject shareByTwitterRewardAmountText;
	
	private static GameObject shareByTwitterButtonText;
	
	private static GameObject shareByTwitterRewardedButtonText;
	
	private static GameObject shareByGooglePlusRewardAmountText;
	
	private static GameObject shareByGooglePlusButtonText;
	
	private static GameObject shareByGooglePlusRewardedButtonText;
	
	private static GameObject shareByVKRewardAmountText;
	
	private static GameObject shareByVKButtonText;
	
	private static GameObject shareByVKRewardedButtonText;
	
	private static Button shareByFacebookButton;
	
	private static Button shareByTwitterButton;
	
	private static Button shareByGooglePlusButton;
	
	private static Button shareByVKButton;
	
	private static Button returnFromShareWithFriendsButton;
	
	private static Text shareWithFriendsCaptionText;
	
	/// <summary>
	/// Keeps the request token between clicks. A later click can then reopen the authorization page
	/// without requesting a new token. A failed request blanks its Token so the next click requests
	/// a fresh one.
	/// </summary>
	public static RequestTokenResponse twitterRequestTokenResponse;
	
	void Awake()
	{
		// A second instance logs an error and leaves the existing singleton in place.
		if (singleton == null)
		{
			singleton = this;
		}
		else
		{
			TopLevelLogic.LogErrorMustBeOnlyOne("ShareWithFriendsCanvas");
			return;
		}
	}
	
	public static void setup()
	{
		
		GameObject imageGameObject;
		SceneUtils.tryToFindMandatoryNamedObject(out imageGameObject, "Share With Friends Canvas Image");
		imageGameObject.SetActive(false);
		SceneUtils.tryToFindMandatoryNamedObject(out ui, "Share With Friends Canvas");
		
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out shareWithFriendsCaptionText, "Share With Friends Caption Text");
		
		SceneUtils.tryToFindMandatoryNamedObject(out shareByFacebookRewardAmountText, "Share By Facebook Reward Amount Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByFacebookButtonText, "Share By Facebook Button Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByFacebookRewardedButtonText, "Share By Facebook Rewarded Button Text");
		
		SceneUtils.tryToFindMandatoryNamedObject(out shareByTwitterRewardAmountText, "Share By Twitter Reward Amount Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByTwitterButtonText, "Share By Twitter Button Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByTwitterRewardedButtonText, "Share By Twitter Rewarded Button Text");
		
		SceneUtils.tryToFindMandatoryNamedObject(out shareByGooglePlusRewardAmountText, "Share By GooglePlus Reward Amount Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByGooglePlusButtonText, "Share By GooglePlus Button Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByGooglePlusRewardedButtonText, "Share By GooglePlus Rewarded Button Text");
		
		SceneUtils.tryToFindMandatoryNamedObject(out shareByVKRewardAmountText, "Share By VK Reward Amount Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByVKButtonText, "Share By VK Button Text");
		SceneUtils.tryToFindMandatoryNamedObject(out shareByVKRewardedButtonText, "Share By VK Rewarded Button Text");
		
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out shareByFacebookButton, "Share By Facebook Button");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out shareByTwitterButton, "Share By Twitter Button");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out shareByGooglePlusButton, "Share By Google Plus Button");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out shareByVKButton, "Share By VK Button");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out returnFromShareWithFriendsButton, "Return From Share With Friends Button");
		
		// These interactable values are overwritten by setInteractionEnabledState each time the
		// canvas is activated. Google Plus and VK stay disabled and are also hidden below.
		shareByFacebookButton.interactable = true;
		shareByTwitterButton.interactable = true;
		shareByGooglePlusButton.interactable = false;
		shareByVKButton.interactable = false;
		
		shareByGooglePlusButton.gameObject.SetActive(false);
		shareByVKButton.gameObject.SetActive(false);
		
		ui.SetActive(false);
		
		// When init completes, the callback enables the Facebook button and, if a session is
		// already logged in, activates the app.
		FB.Init(onFacebookInitCompleteCallBack, null, null);
	}
	
	public static void activateAndSetReturnCanvas(GameObject prevCanvas0)
	{
		prevCanvas = prevCanvas0;
		shareWithFriendsCaptionText.text = Translation.current.shareWithFriends();
		setInteractionEnabledState(true);
		TopLevelLogic.setActiveCanvas(ui);
	}
	
	/// <summary>
	/// Only the return, Facebook and Twitter buttons are toggled. Disabling return also blocks
	/// Escape, because Update checks its interactable state.
	/// </summary>
	private static void setInteractionEnabledState(bool isEnabled)
	{
		returnFromShareWithFriendsButton.interactable = isEnabled;
		shareByFacebookButton.interactable = isEnabled;
		shareByTwitterButton.interactable = isEnabled;
	}
	
	void Update()
	{
		// ui is null until setup has run, and Update does nothing then.
		if (ui == null)
			return;
		
		checkRewardedPublications();
		if (returnFromShareWithFriendsButton.interactable && Input.GetKeyDown(KeyCode.Escape))
		{
			on_ReturnFromShareWithFriendsButton_Click();
		}
	}
	
	/// <summary>
	/// Each frame, for each network, this shows either the reward amount and rewarded caption or
	/// the plain caption, never both.
	/// </summary>
	private static void checkRewardedPublications()
	{
		bool isRewardAvailableNow = PlayerProfile.availableRewardedFacebookPublication();
		shareByFacebookRewardAmountText.SetActive(isRewardAvailableNow);
		shareByFacebookRewardedButtonText.SetActive(isRewardAvailableNow);
		shareByFacebookButtonText.SetActive(! isRewardAvailableNow);
		
		isRewardAvailableNow = PlayerProfile.availableRewardedTwitterPublication();
		shareByTwitterRewardAmountText.SetActive(isRewardAvailableNow);
		shareByTwitterRewardedButtonText.SetActive(isRewardAvailableNow);
		shareByTwitterButtonText.SetActive(! isRewardAvailableNow);
	}
	
	private static void onFacebookInitCompleteCallBack()
	{
		shareByFacebookButton.interactable = true;
		if (FB.IsLoggedIn)
		{
			finalizeFacebookLogin();
		}
	}
	
	private static void finalizeFacebookLogin()
	{
		FB.ActivateApp();
	}
	
	public void on_ReturnFromShareWithFriendsButton_Click()
	{
		TopLevelLogic.setActiveCanvas(prevCanvas);
	}
	
	/// <summary>
	/// Logs in with publish permission first if needed; the login callback then shares, or reports
	/// failure and enables the buttons again.
	/// </summary>
	public void on_ShareByFacebookButton_Click()
	{
		setInteractionEnabledState(false);
		if (! FB.IsLoggedIn)
		{
			FB.LogInWithPublishPermissions(new List<string>(){"publish_actions"}, onFacebookLoginCompleteCallback);
		}
		else
		{
			publishGameInfoOnFacebook();
		}
	}
	
	private static void onFacebookLoginCompleteCallback(ILoginResult loginResult)
	{
		if (FB.IsLoggedIn)
		{
			finalizeFacebookLogin();
			publishGameInfoOnFacebook();
		}
		else
		{
			BottomNotificationCanvas.addMessage(Translation.current.failedToLoginToFacebook());
			setInteractionEnabledState(true);
		}
	}
	
	/// <summary>
	/// If ShareLink throws at once, the buttons are enabled again here; otherwise
	/// faceBookShareCallback does it.
	/// </summary>
	private static void publishGameInfoOnFacebook()
	{
		try
		{
			FB.ShareLink(
				new Uri("http://play.google.com/store/apps/details?id=com.Lorneren.ColorTubes"),
				Translation.current.fullGameTitle(),
				Translation.current.gameShortDescription(),
				new Uri("http://images.example/game-banner.png"),
				faceBookShareCallback);
		}
		catch (Exception)
		{
			setInteractionEnabledState(true);
			BottomNotificationCanvas.addMessage(Translation.current.facebookShareError());
		}
		return;
	}
	
	/// <summary>
	/// Cancelled is checked before Error. Only a result that is neither cancelled nor in error
	/// counts as success. Success stamps the rewarded date before adding the credits, and only
	/// while a reward is available.
	/// </summary>
	private static void faceBookShareCallback(IShareResult shareResult)
	{
		setInteractionEnabledState(true);
		string resStr;
		if (shareResult.Cancelled)
		{
			resStr = Translation.current.facebookShareCancelled();
		}
		else if (! string.IsNullOrEmpty(shareResult.Error))
		{
			resStr = Translation.current.facebookShareError() + ": " + shareResult.Error;
		}
		else
		{
			BottomNotificationCanvas.addMessage(Translation.current.facebookShareSuccess());
			if (PlayerProfile.availableRewardedFacebookPublication())
			{
				PlayerProfile.setFacebookRewardedPublicationDateAsCurrent();
				TopLevelLogic.addRewardCreditsCommonAndShowNotification(PlayerProfile.publicationRewardAmountCredits, Translation.current.forSocialNetworkPublication());
			}
			return;
		}
		
		BottomNotificationCanvas.addMessage(resStr);
		return;
	}
	
	public void on_ShareByTwitterButton_Click()
	{
		setInteractionEnabledState(false);
		// A missing or empty access token means the player must authorize first. A valid one posts
		// straight away.
		if (ReferenceEquals(PlayerProfile.twitterAccessTokenResponse, null)
			|| string.IsNullOrEmpty(PlayerProfile.twitterAccessTokenResponse.Token))
		{
			// A cached request token with a non-empty Token is reused instead of being fetched
			// again.
			if (ReferenceEquals(twitterRequestTokenResponse, null)
				|| string.IsNullOrEmpty(twitterRequestTokenResponse.Token))
			{
				StartCoroutine(API.GetRequestToken(twitterConsumerKey, twitterConsumerSecret, new RequestTokenCallback(onRequestTwitterTokenCallback)));
			}
			else
			{
				API.OpenAuthorizationPage(twitterRequestTokenResponse.Token);
				TwitterPINInputCanvas.activate();
			}
		}
		else
		{
			postTweet();
		}
	}
	
	/// <summary>
	/// On success the token is cached and authorization continues on the PIN canvas, with the share
	/// buttons still disabled. On failure the cached token is blanked and the buttons are enabled
	/// again.
	/// </summary>
	private static void onRequestTwitterTokenCallback(bool success, RequestTokenResponse response)
	{
		if (success)
		{
			twitterRequestTokenResponse = response;
			API.OpenAuthorizationPage(response.Token);
			TwitterPINInputCanvas.activate();
		}
		else
		{
			if (twitterRequestTokenResponse != null)
				twitterRequestTokenResponse.Token = string.Empty;
			BottomNotificationCanvas.addMessage(Translation.current.failedToRequestTwitterToken());
			setInteractionEnabledState(true);
		}
	}
	
	/// <summary>
	/// Builds the tweet from the full title, the store link and the minimal description, separated
	/// by CRLF. It posts with the access token stored in PlayerProfile.
	/// </summary>
	public static void postTweet()
	{
		string messageBody = Translation.current.fullGameTitle() + "\r\n";
		messageBody += "http://play.google.com/store/apps/details?id=com.Lorneren.ColorTubes\r\n";
		messageBody += Translation.current.gameMinimalDescription();
		singleton.StartCoroutine(API.PostTweet(messageBody, twitterConsumerKey, twitterConsumerSecret, PlayerProfile.twitterAccessTokenResponse, onPostTweet));
		
	}
	
	/// <summary>
	/// Enables the buttons in either case. On failure the stored access token is cleared through
	/// PlayerProfile before the error message is shown.
	/// </summary>
	private static void onPostTweet(bool success)
	{
		setInteractionEnabledState(true);
		if (success)
		{
			BottomNotificationCanvas.addMessage(Translation.current.tweetSuccessfullyPosted());
			if (PlayerProfile.availableRewardedTwitterPublication())
			{
				PlayerProfile.setTwitterRewardedPublicationDateAsCurrent();
				TopLevelLogic.addRewardCreditsCommonAndShowNotification(PlayerProfile.publicationRewardAmountCredits, Translation.current.forSocialNetworkPublication());
			}
		}
		else
		{
			PlayerProfile.clearTwitterAccessToken();
			BottomNotificationCanvas.addMessage(Translation.current.failedToPostTweet());
		}
	}
	
	public void on_ShareByGooglePlusButton_Click()
	{
	}
	
	public void on_ShareByVKButton_Click()
	{
	}
	
}
