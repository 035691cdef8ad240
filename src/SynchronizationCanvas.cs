/*
 * Runs the startup cloud synchronization against Google Play Games saved games, shows its progress
 * in an on-screen log, and also uploads locally prepared profile and save-game records during
 * play. activate takes the saved-game client and starts a chain of asynchronous callbacks. The
 * chain lists the cloud files, opens and reads the profile, and compares it with the local one to
 * decide which side wins. It then may read the cloud save game, and onSynchronizationFinished
 * turns the static result fields into a message and buttons. Uploads send a pending save game
 * before the profile, and the static saveToCloudResultDelegate decides whether the outcome goes to
 * the sync log or to in-game notifications.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class SynchronizationCanvas : MonoBehaviour {
    /// <summary>
    /// Appended after every log entry; the parameterless log() writes it alone to leave a blank
    /// line.
    /// </summary>
    public static string newLine = "\r\n";

    /// <summary>
    /// Colours for synchronizationResultText: the reddish one for every failure message, the
    /// greenish one only for success.
    /// </summary>
    public static Color32 errorColor = new Color32(255, 128, 128, 255);
    public static Color32 noErrorColor = new Color32(128, 255, 128, 255);

    public static GameObject ui;
    static GameObject synchronizationOkButton;
    static GameObject synchronizationRetryButton;
    public static Text synchronizationCanvasCaptionText;
    public static Text synchronizationLogText;
    public static Text synchronizationResultText;

    /// <summary>
    /// All three are reset to Undefined by startSyncronization and are read together only by
    /// onSynchronizationFinished.
    /// </summary>
    public static CloudDataLoadResult cloudPlayerProfileLoadResult;
    public static CloudDataLoadResult cloudSaveGameLoadResult;
    public static CloudDataSaveResult cloudDataSaveResult;

    /// <summary>
    /// Assigned in activate; every fetch, open and read call in this class goes through it.
    /// </summary>
    public static ISavedGameClient savedGameClient;

    /// <summary>
    /// Set from the file listing and read later, after the cloud profile is applied, to decide
    /// whether a cloud save game is worth loading.
    /// </summary>
    static bool cloudSaveGameExists;

    /// <summary>
    /// Final continuation for an upload; set before each upload to either the start-sync or the
    /// in-game handler, so retries report the same way as the attempt they repeat.
    /// </summary>
    static SaveToCloudResultDelegate saveToCloudResultDelegate;
    /// <summary>
    /// True from the start of an upload until a result handler clears it; UploadIndicatorCanvas
    /// shows its image while it is set.
    /// </summary>
    public static bool saveToCloudInProgress;

    /// <summary>
    /// Finds the canvas objects by scene name, hides them and sizes the log font once; the text and
    /// button fields stay null until this runs.
    /// </summary>
    public static void setup() {
        GameObject synchronizationCanvasImage;
        SceneUtils.tryToFindMandatoryNamedObject(out synchronizationCanvasImage, "Synchronization Canvas Image");
        synchronizationCanvasImage.SetActive(false);     

        SceneUtils.tryToFindMandatoryNamedObject(out ui, "Synchronization Canvas");
        SceneUtils.tryToFindMandatoryNamedObjectComponent(out synchronizationCanvasCaptionText, "Synchronization Canvas Caption Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent(out synchronizationLogText, "Synchronization Log Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent(out synchronizationResultText, "Synchronization Result Text");
        SceneUtils.tryToFindMandatoryNamedObject(out synchronizationOkButton, "Synchronization Ok Button");
        SceneUtils.tryToFindMandatoryNamedObject(out synchronizationRetryButton, "Synchronization Retry Button");

        synchronizationLogText.fontSize = requiredFontSize();

        ui.SetActive(false);
    }

    static int requiredFontSize() {
        // Scales with the pixel width of the main camera viewport: a 1080-pixel screen with a
        // full-width viewport gives 1080 * 1.0 / 35 = 30.86, truncated to 30.
        return (int)(Screen.width * Camera.main.rect.width / 35.0f);
    }

    public static void activate() {
        synchronizationCanvasCaptionText.text = Translation.current.synchronization();      
        TopLevelLogic.setActiveCanvas(ui);

        // The cast only succeeds after setupSaveGameSupport has made the Play Games platform the
        // active Social implementation.
        savedGameClient = ((PlayGamesPlatform)Social.Active).SavedGame;
        startSyncronization();
    }
 
    void Update() {
        // Update can run before setup has found the text, so the font is only adjusted once the
        // field is set.
        if (synchronizationLogText != null) {
            updateFontSize();
        }
    }

    static void log() {
        synchronizationLogText.text += newLine;
    }

    static void log(string str) {
        synchronizationLogText.text += str + newLine;
    }

    /// <summary>
    /// Reassigns the font size only when the screen or viewport width has changed, so an unchanged
    /// frame writes nothing.
    /// </summary>
    static void updateFontSize() {
        var actualFontSize = requiredFontSize();
        if (synchronizationLogText.fontSize != actualFontSize) {
            synchronizationLogText.fontSize = actualFontSize;
        }
    }

    static void startSyncronization() {
        // Both buttons stay hidden until onSynchronizationFinished decides which one, if any, to
        // show, so a retry starts from the same state as the first run.
        synchronizationOkButton.SetActive(false);
        synchronizationRetryButton.SetActive(false);
        synchronizationLogText.text = string.Empty;
        synchronizationResultText.text = string.Empty;

        cloudPlayerProfileLoadResult = CloudDataLoadResult.Undefined;
        cloudSaveGameLoadResult = CloudDataLoadResult.Undefined;
        cloudDataSaveResult = CloudDataSaveResult.Undefined;

        startLoadingProfileAndSaveGameFromTheCloud();
    }

    /// <summary>
    /// Enables the saved-games API in the client configuration and activates the platform; activate
    /// depends on this having run.
    /// </summary>
    public static void setupSaveGameSupport() {
        var config = new PlayGamesClientConfiguration.Builder()
            .EnableSavedGames()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
    }

    static void startLoadingProfileAndSaveGameFromTheCloud() {
        log(Translation.current.connectingToCloud());
        // ReadNetworkOnly asks the server rather than the local cache, so the comparison that
        // follows sees the current cloud state.
        savedGameClient.FetchAllSavedGames(DataSource.ReadNetworkOnly, fetchAllSavedGamesCallback);      
    }

    static void fetchAllSavedGamesCallback(SavedGameRequestStatus savedGameRequestStatus, List<ISavedGameMetadata> savedGameMetadataList) {
        // A failed listing marks both loads as LoadError, which leads to the load-error message
        // and the retry button.
        if (savedGameRequestStatus != SavedGameRequestStatus.Success) {
            cloudPlayerProfileLoadResult = CloudDataLoadResult.LoadError;
            cloudSaveGameLoadResult = CloudDataLoadResult.LoadError;
            onSynchronizationFinished();
            return;
        }

        var profileExists = false;
        cloudSaveGameExists = false;
        var profileFileName = PlayerProfile.getProfileFileNameWithExtension();
        var saveGameFileName = CycleDeletionGame.getSaveGameFileNameWithExtension();
        // Only the two known file names are looked for; any other saved game in the list is
        // ignored.
        foreach (var savedGameMetadata in savedGameMetadataList) {
            var fileName = savedGameMetadata.Filename;
            if (fileName == profileFileName) {
                profileExists = true;
            } else if (fileName == saveGameFileName) {
                cloudSaveGameExists = true;
            }
        }
        // Without a cloud profile there is nothing to compare, so the local data is uploaded as
        // the new cloud copy.
        if (profileExists) {
            tryLoadCloudPlayerProfile();
        } else {
            log(Translation.current.cloudProfileNotFound());
            log(Translation.current.savingProfileAndGameToTheCloud());
            createProfileAndSaveGameDataAndSaveToCloudDuringStatSync();           
        }               
    }

    static void tryLoadCloudPlayerProfile() {
        log(Translation.current.checkingCloudProfile());
        // Opening yields metadata only; onCloudPlayerProfileOpened then calls ReadBinaryData,
        // whose bytes arrive in onCloudPlayerProfileRead.
        savedGameClient.OpenWithAutomaticConflictResolution(PlayerProfile.getProfileFileNameWithExtension(), DataSource.ReadNetworkOnly,
            ConflictResolutionStrategy.UseUnmerged, onCloudPlayerProfileOpened);
    }

    public static void onCloudPlayerProfileOpened(SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata) {
        if (savedGameRequestStatus == SavedGameRequestStatus.Success) {
            savedGameClient.ReadBinaryData(savedGameMetadata, onCloudPlayerProfileRead);
        } else {
            onCloudProfileLoadError(CloudDataLoadResult.LoadError);
        }
    }

    /// <summary>
    /// Shared failure path for open and read errors; a LoadError profile result makes
    /// onSynchronizationFinished offer a retry.
    /// </summary>
    static void onCloudProfileLoadError(CloudDataLoadResult cloudDataLoadResult) {
        log(Translation.current.failedToLoadCloudProfile());
        cloudPlayerProfileLoadResult = cloudDataLoadResult;
        onSynchronizationFinished();
    }

    public static void onCloudPlayerProfileRead(SavedGameRequestStatus savedGameRequestStatus, byte[] readData) {
        if (savedGameRequestStatus == SavedGameRequestStatus.Success) {
            var dataMemoryStream = decryptCloudSavedDataAndCheckForConsistency(readData);
            // Null means the decoded data failed its checksum; the cloud copy is then overwritten
            // with local data instead of being reported as a load error.
            if (dataMemoryStream == null) {
                log(Translation.current.cloudProfileCorruptedOverwriting());
                createProfileAndSaveGameDataAndSaveToCloudDuringStatSync();
                return;
            }
            
            // The comparison picks one of four branches: a newer version in the cloud stops
            // without changes, CloudPreferred applies the cloud profile, LocalPreferred uploads
            // local data, and any other result ends with nothing to transfer.
            cloudPlayerProfileLoadResult = PlayerProfile.compareNewPlayerProfileDataWithCurrent(dataMemoryStream);
            if (cloudPlayerProfileLoadResult == CloudDataLoadResult.NewerVersionInTheCloud) {
                log(Translation.current.cloudProfileHasNewerVersion());
                onSynchronizationFinished();
            } else if (cloudPlayerProfileLoadResult == CloudDataLoadResult.CloudPreferred) {
                log(Translation.current.applyingCloudProfile());
                PlayerProfile.tryToApplyProfileLoadedData(dataMemoryStream, false);
                // The applied profile is turned back into a save record and written locally so
                // local storage matches the cloud profile.
                PlayerProfile.createProfileSaveData();
                PlayerProfile.saveCreatedPlayerProfileDataLocally();

                if (cloudSaveGameExists) {
                    tryLoadCloudSaveGame();
                } else {
                    // The cloud won but has no save game, so the main menu's continue option is
                    // turned off.
                    MainMenuCanvas.continueSavedGameAllowed = false;
                    onSynchronizationFinished();
                }
            } else if (cloudPlayerProfileLoadResult == CloudDataLoadResult.LocalPreferred) {
                log(Translation.current.savingLocalDataToCloud());
                createProfileAndSaveGameDataAndSaveToCloudDuringStatSync();
            } else {
                log(Translation.current.localAndCloudProfileHaveEqualTimeStamp());
                onSynchronizationFinished();
            }
        } else {
            onCloudProfileLoadError(CloudDataLoadResult.LoadError);
        }
    }

    static void tryLoadCloudSaveGame() {
        log(Translation.current.loadingCloudSaveGame());
        // Preset so a successful read finishes as CloudPreferred unless a later step overwrites it
        // with a failure result.
        cloudSaveGameLoadResult = CloudDataLoadResult.CloudPreferred;
        savedGameClient.OpenWithAutomaticConflictResolution(CycleDeletionGame.getSaveGameFileNameWithExtension(), DataSource.ReadNetworkOnly,
            ConflictResolutionStrategy.UseUnmerged, onCloudSaveGameOpened);
    }

    public static void onCloudSaveGameOpened(SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata) {
        if (savedGameRequestStatus == SavedGameRequestStatus.Success) {
            savedGameClient.ReadBinaryData(savedGameMetadata, onCloudSaveGameRead);
        } else {
            onCloudSaveGameLoadError(CloudDataLoadResult.LoadError);
        }
    }

    static void onCloudSaveGameLoadError(CloudDataLoadResult cloudDataLoadResult) {
        log(Translation.current.failedToLoadCloudSaveGame());
        cloudSaveGameLoadResult = cloudDataLoadResult;
        onSynchronizationFinished();
    }

    public static void onCloudSaveGameRead(SavedGameRequestStatus savedGameRequestStatus, byte[] readData) {
        if (savedGameRequestStatus == SavedGameRequestStatus.Success) {
            var dataMemoryStream = decryptCloudSavedDataAndCheckForConsistency(readData);
            if (dataMemoryStream == null) {
                log(Translation.current.cloudSaveGameCorruptedOverwriting());
                createProfileAndSaveGameDataAndSaveToCloudDuringStatSync();
                return;
            }

            // An empty cloud record means no game in progress: the local save is deleted and
            // continuing is disabled.
            if (CycleDeletionGame.isEmptySaveGame(dataMemoryStream)) {
                MainMenuCanvas.continueSavedGameAllowed = false;
                CycleDeletionGame.deleteSaveGameLocally();
            } else {
                // A save game that cannot be applied is reported as NewerVersionInTheCloud, which
                // shows the update message rather than a retry.
                var cloudSaveGameLoadFailed = !CycleDeletionGame.tryToApplySaveGameLoadedData(dataMemoryStream);
                if (cloudSaveGameLoadFailed) {
                    MainMenuCanvas.continueSavedGameAllowed = false;
                    cloudSaveGameLoadResult = CloudDataLoadResult.NewerVersionInTheCloud;
                } else {
                    MainMenuCanvas.continueSavedGameAllowed = true;
                    //we need to convert it to savegame record immediately, so it can be overriden during profile syncs
                    //that will lead to error
                    CycleDeletionGame.createSaveGameDataForSave();
                    CycleDeletionGame.saveCreatedSaveGameDataLocally();
                }
            }         
            onSynchronizationFinished();
        } else {
            onCloudSaveGameLoadError(CloudDataLoadResult.LoadError);
        }
    }

    /// <summary>
    /// Checked in priority order: a newer cloud version beats load errors, which beat a save error.
    /// The version case shows no button, the two error cases show Retry, and only the success case
    /// shows OK, the upload hints and the achievement check.
    /// </summary>
    static void onSynchronizationFinished() {
        var somethingWrongWithLoading = cloudPlayerProfileLoadResult == CloudDataLoadResult.LoadError || cloudSaveGameLoadResult == CloudDataLoadResult.LoadError;
        var somethingWrongWithClientProgramVersion = cloudPlayerProfileLoadResult == CloudDataLoadResult.NewerVersionInTheCloud || cloudSaveGameLoadResult == CloudDataLoadResult.NewerVersionInTheCloud;

        if (somethingWrongWithClientProgramVersion) {
            synchronizationResultText.text = Translation.current.youShouldUpdateTheProgram();
            synchronizationResultText.color = errorColor;
        } else if (somethingWrongWithLoading) {
            synchronizationResultText.text = Translation.current.errorDuringCloudDataLoading();
            synchronizationResultText.color = errorColor;
            synchronizationRetryButton.SetActive(true);
        } else if (cloudDataSaveResult == CloudDataSaveResult.Error) {
            synchronizationResultText.text = Translation.current.errorDuringCloudDataSaving();
            synchronizationResultText.color = errorColor;
            synchronizationRetryButton.SetActive(true);
        } else {
            synchronizationResultText.text = Translation.current.synchronizationSuccessful(); //could be still some errors with data saving to cloud, so better to say succeed
            synchronizationResultText.color = noErrorColor;
            log();
            log(Translation.current.saveGameProgressToCloudByRedButton());
            log(Translation.current.dontDeactivateProgramDuringCloudUpload());
            synchronizationOkButton.SetActive(true);

            AchievementsMenagement.setPossibleNewAchievement();
        }
    }

    /// <summary>
    /// Repeats the whole sequence from the file listing.
    /// </summary>
    public void on_SynchronizationRetryButton_Click() {
        startSyncronization();
    }

    public void on_SynchronizationOkButton_Click() {
        MainMenuCanvas.activate();
        // Clears the log and result so nothing stale is visible if the canvas is shown again
        // before the next synchronization clears them.
        synchronizationLogText.text = string.Empty;
        synchronizationResultText.text = string.Empty;
    }

    /// <summary>
    /// Copies the bytes into a list, decodes them in place with the profile's XOR cypher for both
    /// profile and save-game files, and verifies the checksum. On a mismatch it returns null;
    /// otherwise it wraps the whole decoded list, discarding the stream produced by the check.
    /// </summary>
    public static DataMemoryStream decryptCloudSavedDataAndCheckForConsistency(byte[] readData) {
        var dataLength = readData.Length;
        var byteList = new List<byte>(dataLength);
        for (var i = 0; i < dataLength; i++) {
            byteList.Add(readData[i]);
        }

        PlayerProfile.xorCypher.applyToByteList(byteList);
        DataMemoryStream temp;
        if (!PersistentPathDataUtils.checkDataConsistencyByCheckSum(byteList, out temp)) {
            return null;
        }

        var ms = new DataMemoryStream();
        ms.byteList = byteList;
        return ms;
    }

    /// <summary>
    /// Builds the profile record and either the real save-game record or an empty one, so the cloud
    /// save game always mirrors whether a local game exists, then uploads with start-sync
    /// reporting.
    /// </summary>
    static void createProfileAndSaveGameDataAndSaveToCloudDuringStatSync() {
        saveToCloudResultDelegate = saveProfileAndGameToCloudResultDuringStartSync;
        PlayerProfile.createProfileSaveData();
        if (TopLevelLogic.isSaveGameExists()) {
            CycleDeletionGame.createSaveGameDataForSave();
        } else {
            CycleDeletionGame.createEmptySaveGameDataForSave();
        }
        saveProfileAndGameToCloudCommon();
    }

    /// <summary>
    /// Uploads records that callers have already created and reports through bottom notifications
    /// instead of the sync log.
    /// </summary>
    public static void saveCreatedProfileAndSaveGameToCloudInGame() {
        BottomNotificationCanvas.addMessage(Translation.current.savingLocalDataToCloud());
        saveToCloudResultDelegate = saveProfileAndGameToCloudCommonResultInGame;
        saveProfileAndGameToCloudCommon();
    }

    static void saveCreatedProfileDataToCloud() {
        if (PlayerProfile.hasProfileSaveData()) {
            saveToCloudInProgress = true;
            PlayerProfile.saveCreatedPlayerProfileDataToCloud(saveToCloudResultDelegate);
        }
    }

    /// <summary>
    /// With save-game data pending, that record goes first and its result handler continues with
    /// the profile; otherwise only the profile is uploaded.
    /// </summary>
    static void saveProfileAndGameToCloudCommon() {
        if (CycleDeletionGame.hasSaveGameData()) {
            saveToCloudInProgress = true;
            CycleDeletionGame.saveCreatedSaveGameToCloud(saveToCloudSaveGameResultDelegate);
        } else {
            saveCreatedProfileDataToCloud();
        }
    }

    /// <summary>
    /// On success the save-game record is dropped and the profile upload follows with the same
    /// final delegate; on failure the profile is skipped and the final delegate receives false at
    /// once.
    /// </summary>
    static void saveToCloudSaveGameResultDelegate(bool success) {
        if (success) {
            CycleDeletionGame.clearSaveGameData();
            PlayerProfile.saveCreatedPlayerProfileDataToCloud(saveToCloudResultDelegate);
        } else {
            saveToCloudResultDelegate(false);
        }
    }

    /// <summary>
    /// Clears the in-progress flag before branching; on failure the sync stays unfinished until the
    /// user picks retry or ignore in the failed-save dialog.
    /// </summary>
    static void saveProfileAndGameToCloudResultDuringStartSync(bool succees) {
        saveToCloudInProgress = false;
        if (succees) {
            cloudDataSaveResult = CloudDataSaveResult.Success;
            PlayerProfile.clearProfileSaveData();
            log(Translation.current.profileAndSaveGameSavedToCloud());
            onSynchronizationFinished();
        } else {
            FailedToSaveDataToCloudCanvas.activate(retrySaveProfileAndGameToCloud, ignoreSaveProfileAndGameToCloudDuringStartSync);
        }
    }

    /// <summary>
    /// Same outcome handling as during startup, but success is announced by notification and
    /// ignoring only closes the dialog.
    /// </summary>
    static void saveProfileAndGameToCloudCommonResultInGame(bool succees) {
        saveToCloudInProgress = false;
        if (!succees) {
            FailedToSaveDataToCloudCanvas.activate(retrySaveProfileAndGameToCloud, ignoreSaveProfileAndGameToCloudInGame);
        } else {
            PlayerProfile.clearProfileSaveData();
            BottomNotificationCanvas.addMessage(Translation.current.profileAndSaveGameSavedToCloud());
        }
    }

    /// <summary>
    /// Restarts the upload chain and restores the canvas the failed-save dialog replaced.
    /// </summary>
    static void retrySaveProfileAndGameToCloud() {
        saveProfileAndGameToCloudCommon();
        TopLevelLogic.setActiveCanvas(FailedToSaveDataToCloudCanvas.prevCanvas);
    }

    /// <summary>
    /// Records a save error so onSynchronizationFinished shows the save-error message with a retry
    /// button.
    /// </summary>
    static void ignoreSaveProfileAndGameToCloudDuringStartSync() {
        cloudDataSaveResult = CloudDataSaveResult.Error;
        log(Translation.current.errorDuringCloudDataSaving());
        TopLevelLogic.setActiveCanvas(FailedToSaveDataToCloudCanvas.prevCanvas);
        onSynchronizationFinished();
    }

    static void ignoreSaveProfileAndGameToCloudInGame() {
        TopLevelLogic.setActiveCanvas(FailedToSaveDataToCloudCanvas.prevCanvas);
    }

    /// <summary>
    /// Also true while the failed-save dialog is open, since its pending retry or ignore choice
    /// still belongs to an unfinished upload.
    /// </summary>
    public static bool isSaveToCloudInProgressOrUnhandledErrorSavingToCloud() {
        return saveToCloudInProgress || FailedToSaveDataToCloudCanvas.ui.activeSelf;
    }

    /// <summary>
    /// Uploads only after a successful cloud login; otherwise this call does nothing and the
    /// created records are left untouched.
    /// </summary>
    public static void tryToSaveCreatedProfileAndSaveGameToCloudIfPossible() {
        if (PlayerProfile.loginToCloudSuccessful) {
            saveCreatedProfileAndSaveGameToCloudInGame();
        }
    }
}
