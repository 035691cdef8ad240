using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The screen after loading: log in to the cloud (Play Games) or skip and play with local data only.
/// </summary>
public class CloudLoginCanvas : MonoBehaviour
{
	public static GameObject ui = null;

	static Text loginToCloudButtonText, skipLoginButtonText, loginToCloudHelpText, skipLoginHelpText;

	public static void setup ()
	{
		GameObject imageUi;
		SceneUtils.tryToFindMandatoryNamedObject (out imageUi, "Cloud Login Canvas Image");
		imageUi.SetActive (false);

		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Cloud Login Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out loginToCloudButtonText, "Login To Cloud Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out skipLoginButtonText, "Skip Login Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out loginToCloudHelpText, "Login To Cloud Help Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out skipLoginHelpText, "Skip Login Help Text");

		ui.SetActive (false);
	}

	public static void activate ()
	{
		loginToCloudButtonText.text = Translation.current.loginToCloud ();
		skipLoginButtonText.text = Translation.current.skipLogin ();
		loginToCloudHelpText.text = Translation.current.loginToCloudHelp ();
		skipLoginHelpText.text = Translation.current.skipLoginHelp ();
		TopLevelLogic.setActiveCanvas (ui);
	}

	public void on_LoginToCloudButton_Click ()
	{
		// Play Games must be the active social platform before signing in; the synchronization
		// screen reads its saved game client.
		SynchronizationCanvas.setupSaveGameSupport ();
		Social.localUser.Authenticate (onLoginToCloudFinished);
	}

	static void onLoginToCloudFinished (bool success)
	{
		PlayerProfile.loginToCloudSuccessful = success;
		// A failed login stays on this screen, so the player can retry or skip.
		if (success)
			SynchronizationCanvas.activate ();
	}

	public void on_SkipLoginButton_Click ()
	{
		MainMenuCanvas.activate ();
	}

	public void on_CloudLoginLanguageButton_Click ()
	{
		LanguageChoiseCanvas.activateAndSetReturnCanvas (ui);
	}
}
