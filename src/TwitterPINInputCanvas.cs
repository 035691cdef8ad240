/*
 * Asks the user for a Twitter PIN, exchanges it together with the request token held by
 * ShareWithFriendsCanvas for an access token, and on success stores the token in the player
 * profile and posts the tweet. setup must find the scene objects before activate sets the
 * translated texts and re-enables the buttons. While the token request runs both buttons are
 * disabled, which also blocks Escape, until a failure re-enables them.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwitterPINInputCanvas : MonoBehaviour {
    const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
    const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

    public static GameObject ui;
    static Text captionText;
    static Text messageText;
    static Text submitButtonText;
    static Text cancelButtonText;
    static InputField pinInputField;
    static Button submitButton;
    static Button cancelButton;

    public static void setup() {
        GameObject canvasImage;
        SceneUtils.tryToFindMandatoryNamedObject(out canvasImage, "Twitter PIN Input Canvas Image");
        canvasImage.SetActive(false);

        SceneUtils.tryToFindMandatoryNamedObject(out ui, "Twitter PIN Input Canvas");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out captionText, "Twitter PIN Input Canvas Caption Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<InputField>(out pinInputField, "Twitter PIN Input Field");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out submitButtonText, "Submit Twitter PIN Button Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out cancelButtonText, "Cancel Twitter PIN Button Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out submitButton, "Submit Twitter PIN Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out cancelButton, "Cancel Twitter PIN Button");

        ui.SetActive(false);
    }

    public static void activate() {
        captionText.text = Translation.current.inputTwitterPIN();
        submitButtonText.text = Translation.current.submit();
        cancelButtonText.text = Translation.current.cancel();
        setInteractionEnabledState(true);
        TopLevelLogic.setActiveCanvas(ui);
    }

    static void setInteractionEnabledState(bool isEnabled) {
        submitButton.interactable = isEnabled;
        cancelButton.interactable = isEnabled;
    }

    public void on_submitButton_Click() {
        // Surrounding whitespace is trimmed, and a blank PIN is ignored without any message.
        var pin = pinInputField.text.Trim();
        if (pin.Length == 0) {
            return;
        }

        // Disabled before the coroutine starts so a second click cannot send another request while
        // the first is pending.
        setInteractionEnabledState(false);
        StartCoroutine(Twitter.API.GetAccessToken(twitterConsumerKey, twitterConsumerSecret, ShareWithFriendsCanvas.twitterRequestTokenResponse.Token,
            pin, onAccessTokenCallback));
    }

    /// <summary>
    /// Success stores the token, switches to the share canvas and posts. Failure clears the stored
    /// token, re-enables the buttons and shows a notification, leaving this canvas open for another
    /// attempt.
    /// </summary>
    void onAccessTokenCallback(bool success, Twitter.AccessTokenResponse response) {
        if (success) {
            PlayerProfile.twitterAccessTokenResponse = response;
            TopLevelLogic.setActiveCanvas(ShareWithFriendsCanvas.ui);
            ShareWithFriendsCanvas.postTweet();
        } else {
            PlayerProfile.clearTwitterAccessToken();
            setInteractionEnabledState(true);
            BottomNotificationCanvas.addMessage (Translation.current.failedToAccessTwitterToken());
        }
    }

    public void on_cancelButton_Click() {
        // Returns to the share canvas, keeping its previous canvas as its return target.
        ShareWithFriendsCanvas.activateAndSetReturnCanvas(ShareWithFriendsCanvas.prevCanvas);
    }

    void Update() {
        // Skips frames before setup has found the scene objects.
        if (ui == null) {
            return;
        }

        // Escape acts as Cancel only while the buttons are interactable, so it is ignored during a
        // pending token request.
        if (submitButton.interactable && Input.GetKeyDown(KeyCode.Escape)) {
            on_cancelButton_Click();
        }
    }
}
