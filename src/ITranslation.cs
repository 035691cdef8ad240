/// <summary>
/// Declares the contract for one language's user-interface text. Each abstract method returns one
/// piece of text, so a concrete language class must implement all of them before it can be
/// instantiated. The base adds `combinedLanguageName`, which joins the two name methods. It also
/// adds four virtual members with defaults: two word-order flags and two credits labels, which a
/// language may override. Two members take an index, `musicTrackName` and `videoName`. How an
/// out-of-range index is handled is left to each implementation.
/// </summary>
public abstract class ITranslation
{
	public abstract string englishLanguageName();
	public abstract string nativeLanguageName();

	/// <summary>
	/// Builds a display label from the two abstract name methods and joins them with " - ". For
	/// example, "German" and "Deutsch" become "German - Deutsch". An implementation whose native
	/// name is empty gets only its English name, for example "German".
	/// </summary>
	public string combinedLanguageName() {
		string english = englishLanguageName();
		string native = nativeLanguageName();
		// `nativeLanguageName` must not return null, because reading `.Length` on null throws
		// `NullReferenceException`. Only the empty string takes the English-only branch.
		return native.Length == 0 ? english : english + " - " + native;
	}
	public abstract string loginToCloud();
	public abstract string skipLogin();
	public abstract string loginToCloudHelp();
	public abstract string skipLoginHelp();
	
	public abstract string synchronization();
	public abstract string connectingToCloud();
	public abstract string cloudProfileNotFound();
	public abstract string savingProfileAndGameToTheCloud();
	public abstract string failedToLoadCloudProfile();
	public abstract string failedToLoadCloudSaveGame();
	public abstract string checkingCloudProfile();
	public abstract string applyingCloudProfile();
	public abstract string localAndCloudProfileHaveEqualTimeStamp();
	public abstract string loadingCloudSaveGame();
	public abstract string youShouldUpdateTheProgram();
	public abstract string cloudProfileHasNewerVersion();
	public abstract string cloudSaveGameHasNewerVersion();
	public abstract string cloudProfileCorruptedOverwriting();
	public abstract string cloudSaveGameCorruptedOverwriting();
	public abstract string savingLocalDataToCloud();
	public abstract string errorDuringCloudDataLoading();
	public abstract string errorDuringCloudDataSaving();
	public abstract string synchronizationSuccessful();
	public abstract string profileAndSaveGameSavedToCloud();
 	public abstract string errorSavingProfileAndSaveGameToCloud();
	public abstract string saveGameProgressToCloudByRedButton();
	public abstract string dontDeactivateProgramDuringCloudUpload();
	
	public abstract string failedToSaveDataToCloudCaption();
	public abstract string failedToSaveDataToCloudText();
	public abstract string retry();
	public abstract string ignore();
	
	public abstract string colorTubes();
	public abstract string bestScore();
	public abstract string newGame();
	public abstract string continueSavedGame();
	public abstract string advertising();
	public abstract string options();
	public abstract string deleteSaveGameCaption();
	public abstract string deleteSaveGameText();
		
	public abstract string version();
	public abstract string levels();
	public abstract string forGameRating();
	public abstract string purchases();
	
	public abstract string removeInGameVideoAds();
	public abstract string removeInGameStaticAds();
	public abstract string removeBanner();
	public abstract string removeMenuBanner();
	public abstract string removeIngameBanner();
	public abstract string netUnbind();
	public abstract string unlockNextStage();
	
	public abstract string unlockAllLevelsAndGallery();
	public abstract string addPointsToMusicUnlock();
	public abstract string pointsLeftForFullMusicUnlock();
	public abstract string musicIsFullyUnlocked();
	
	public abstract string areYouSure();
	public abstract string shuffle();
	public abstract string unlocked();
	/// <summary>
	/// The index is passed through unchecked, so each implementation chooses what an unknown index
	/// does. The German class returns an empty string here.
	/// </summary>
	public abstract string musicTrackName(int trackIndex);
	
	public abstract string gallery();
	public abstract string levelLetter();
	public abstract string tubes();
	public abstract string score();
	public abstract string turn();
	public abstract string newBestTurn();
	
	public abstract string gameSaved();
	public abstract string resumeGame();
	public abstract string toMainMenu();
	
	public abstract string difficultyLevel();

	public abstract string helpCaption();
	public abstract string helpText();

	public abstract string shareWithFriends();
	public abstract string forSocialNetworkPublication();
	public abstract string fullGameTitle();
	public abstract string gameShortDescription();
	public abstract string gameMinimalDescription();
	
	public abstract string failedToLoginToFacebook();
	public abstract string facebookShareError();
	public abstract string facebookShareCancelled();
	public abstract string facebookShareSuccess();
	
	public abstract string failedToRequestTwitterToken();
	public abstract string failedToAccessTwitterToken();
	public abstract string tweetSuccessfullyPosted();
	public abstract string failedToPostTweet();
	public abstract string inputTwitterPIN();
	public abstract string submit();
	public abstract string cancel();
	
	/// <summary>
	/// The German implementation returns text containing a `{0}` placeholder. Whatever consumes
	/// this value must supply the argument through a formatting call, or the placeholder shows
	/// verbatim.
	/// </summary>
	public abstract string levelCompleted();
	
	public abstract string availableMusicVideos();
	public abstract string rateGame();
	public abstract string continueGame();
	
	public abstract string advertisementProblem();
	public abstract string networkError();
	public abstract string possibleAccountError();
	public abstract string gameAndProfileSavedLocally();
	
	public abstract string videoAdvertisement();
	public abstract string reward();
	public abstract string areYouReadyToWatchVideoAdvertisement();
	
	public abstract string gameOver();
	public abstract string finalLevel();
	public abstract string finalScore();
	public abstract string repeatGame();
	public abstract string yes();
	public abstract string no();
	public abstract string bonusToMusicUnlockForWatchingSponsorVideo();
	
	public abstract string forWatchingSponsorVideo();
	public abstract string forAdvertisementWatching();
	public abstract string bonus();
	
	public abstract string loading();
	public abstract string contentWarning();
	
	public abstract string buy();
	public abstract string tapjoyDelayNote();
	public abstract string purchaseError();
	public abstract string insufficientFunds();
	
	public abstract string videoGallery();
	public abstract string musicVideoUnlocked();
	/// <summary>
	/// The index reaches the implementation as given. The German class uses it directly as an array
	/// index and throws `IndexOutOfRangeException` outside its 147 entries.
	/// </summary>
	public abstract string videoName(int i);
	
	public abstract string videoGalleryMainMenu();
	public abstract string videoGalleryPauseMenu();
	
	/// <summary>
	/// Both flags default to true. A language overrides one only to return false, and the German
	/// class overrides neither.
	/// </summary>
	public virtual bool versionNumberAfterText() { return true; }
	public virtual bool levelsAfterNumber() { return true; }
	/// <summary>
	/// These labels default to English text in two cases. A language that does not override them,
	/// as the German class does not, shows the English words.
	/// </summary>
	public virtual string creditsUpperCase() { return "Credits"; }
	public virtual string creditsLowerCase() { return "credits"; }
}
