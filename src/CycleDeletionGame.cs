/*
 * Runs one play session of the tube-cycle puzzle: it starts or resumes a game at a difficulty
 * level, reacts to the on-screen pseudo buttons, and drives each turn's animations from Update
 * through static flags. An OK press marks tubes on CycleDeletionPuzzleGrid. A deletion animation
 * then hands off through the checkAnimationBegin steps (sparks, explosions, jump balls, temporary
 * gift boxes, scoring) before the next turn places new objects or ends the game. Nearly all state
 * is static and shared with the grid and PlayerProfile. The game is serialized to a checksummed,
 * XOR-scrambled byte array that is saved locally and through the Play Games saved-game client.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TapjoyUnity;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi;

public partial class CycleDeletionGame : MonoBehaviour
{
	/// <summary>
	/// Set when the grid can take no new objects while a cloud save is still running or has an
	/// unhandled error; Update then polls every frame until the game-over steps can run, and input
	/// stays blocked meanwhile.
	/// </summary>
	private static bool isPendingCloudSaveAfterGameOver = false;

	/// <summary>
	/// Levels run 0..48 in 7 stages of 7 (stage = level / 7); the last index, 48, has no next level
	/// to unlock.
	/// </summary>
	public const int difficultyLevelCount = 49;
	public const int stageLevelCount = 7;

	/// <summary>
	/// Range for colorVariability, interpolated linearly across the 7 levels of a stage.
	/// </summary>
	private const int lowestLevelColorVariability = 3;
	private const int highestLevelColorVariability = 9;

	/// <summary>
	/// Range for the base score multiplier, interpolated quadratically across a stage's levels
	/// before stageScoreMultiplier scales it.
	/// </summary>
	private const int lowestLevelScoreMultiplier = 10;
	private const int highestLevelScoreMultiplier = 70;
	/// <summary>
	/// Indexed by stage 0..6; level 48 gives stage 6, the last entry.
	/// </summary>
	private static readonly float[] stageScoreMultiplier = new float[] { 1f, 1.4f, 1.8f, 2.2f, 2.6f, 3f, 3.4f };

	/// <summary>
	/// A turn that deletes more than 9 figures earns a bonus factor that rises linearly from 1 and
	/// reaches 3 at 160 figures.
	/// </summary>
	private const int tubeCountForBonusLowThreshold = 9;
	private const int tubeCountForBonusHighThreshold = 160;
	private const int tubeCountForBonusDelta = tubeCountForBonusHighThreshold - tubeCountForBonusLowThreshold;

	private const float tubeCountForBonusLowMultiplier = 1f;
	private const float tubeCountForBonusHighMultiplier = 3f;
	private const float tubeCountForBonusMultiplierDelta = tubeCountForBonusHighMultiplier - tubeCountForBonusLowMultiplier;

	/// <summary>
	/// Per-level deletion target, from 50 at a stage's first level up to 200 from the sixth level
	/// of the stage on.
	/// </summary>
	private const int lowestTubeCountToDeleteToUnlockNextlevel = 50;
	private const int highestTubeCountToDeleteToUnlockNextlevel = 200;

	/// <summary>
	/// Written first in every non-empty save; loading rejects any larger number and uses smaller
	/// ones to choose the older item layout.
	/// </summary>
	private const int saveGameVersion = 5;

	/// <summary>
	/// The delete animation fades gray to white over the first 0.4 s, then white to transparent
	/// black over the last 0.1 s; the total equals their sum.
	/// </summary>
	private const float deleteAnimationFirstPartLength = 0.4f;
	private const float deleteAnimationSecondPartLength = 0.1f;
	private const float deleteAnimationLength = 0.5f;

	/// <summary>
	/// Each explosion chain step lasts 0.25 s, and the objects of that step are removed once, 0.05
	/// s into it.
	/// </summary>
	private const float explosionAnimationLength = 0.25f;
	private const float removeExplodedObjectTimeout = 0.05f;
	private const float showingTmpGiftBoxesTime = 1f;

	/// <summary>
	/// Multiplying elapsed time within a part by these reciprocals gives that part's 0..1 fraction.
	/// </summary>
	private const float rcpDeleteAnimationFirstPartLength = 1f / deleteAnimationFirstPartLength;
	private const float rcpDeleteAnimationSecondPartLength = 1f / deleteAnimationSecondPartLength;

	private static Color32 startAnimationColor = new Color32(128, 128, 128, 255);
	private static Color32 middleAnimationColor = new Color32(255, 255, 255, 255);
	private static Color32 endAnimationColor = new Color32(0, 0, 0, 0);

	public const string saveGameFileName = "ColorTubesSaveGame";

	/// <summary>
	/// Shown during deletion animations and while game over waits for a cloud save; while it is
	/// active, Escape does not leave the game screen.
	/// </summary>
	public static GameObject interactionBlocker;
	public ParticleSystem explosionPrefab;

	/// <summary>
	/// Inactive clone of explosionPrefab that serves as the template for every explosion;
	/// explosionLifeTime is the delay before each copy is destroyed.
	/// </summary>
	private static GameObject explosionSample;
	private static float explosionLifeTime;

	public static int colorVariability;
	private static float scoreMultiplier;

	public static int curLevel;
	public static int stage;
	/// <summary>
	/// Figures deleted since the current level began; it is compared with
	/// tubeCountToDeleteToUnlockNextLevel, which is int.MaxValue on the last level.
	/// </summary>
	private static int curLevelDeletedTubesCount;
	private static int tubeCountToDeleteToUnlockNextLevel;

	private static int curTurn;

	/// <summary>
	/// Seconds of play counted while the game canvas is active; saved as whole milliseconds.
	/// </summary>
	public static double curGamePlayTime = 0d;

	public static PseudoButton pauseMenuPseudoButton;
	public static PseudoButton rotateClockwisePseudoButton;
	public static PseudoButton rotateCounterClockwisePseudoButton;
	public static PseudoButton okPseudoButton;
	public static PseudoButton nextGalleryImagePseudoButton;
	public static PseudoButton prevGalleryImagePseudoButton;
	public static PseudoButton showBackgroundGalleryPseudoButton;
	public static PseudoButton hideBackgroundGalleryPseudoButton;
	public static PseudoButton viewBackgroundImagePseudoButton;
	public static GameObject backgroundGalleryImageLoadingSign;

	/// <summary>
	/// Each flag makes Update run one animation phase; the phases hand off to one another through
	/// checkAnimationBegin.
	/// </summary>
	private static bool deleteAnimationActive = false;
	private static bool explosionAnimationActive = false;
	private static bool sparkAnimationActive = false;
	private static bool showingTmpGiftBoxesActive = false;

	/// <summary>
	/// True once the current explosion step's objects have been removed, so the removal runs only
	/// once per step.
	/// </summary>
	private static bool explodedObjectsorCurrentIterationsRemoved;
	private static float animationTime;
	private static float sparkAnimationCountdown;
	private static int explosionChainLength;
	private static int curExplosionChainIndex;
	private static int deletedFiguresCount;
	private static float showingTmpGiftBoxesCountdown;

	/// <summary>
	/// Set by the first instance's Awake; setup reads explosionPrefab through it, so Awake must run
	/// before setup.
	/// </summary>
	public static CycleDeletionGame singleton = null;
	void Awake()
	{
		if (singleton == null)
		{
			singleton = this;
		}
		else
			TopLevelLogic.LogErrorMustBeOnlyOne("CycleDeletionGame");
	}

	/// <summary>
	/// Outputs of CycleDeletionPuzzleGrid.deleteTubes that decide which animation steps
	/// checkAnimationBegin runs and whether gifts are placed.
	/// </summary>
	private static bool someGiftsAfterTubesDeletion;
	private static bool someExplosionsAfterTubeDeletions;
	private static bool someElectricDischargesAfterTubesDeletion;

	/// <summary>
	/// Finds the interaction blocker and the pseudo buttons by scene object name, prepares the
	/// explosion template, and hides the blocker and the loading sign.
	/// </summary>
	public static void setup()
	{
		SceneUtils.tryToFindMandatoryNamedObject(out interactionBlocker, "Interaction Blocker");
		interactionBlocker.SetActive(false);

		setupExplosion();
		initPseudoButtons();
	}

	private static void setupExplosion()
	{
		// The template is instantiated far from the play area and then deactivated, so it is never
		// seen itself.
		var tmpExplosionInstance = (ParticleSystem)Instantiate(
			singleton.explosionPrefab,
			new Vector3(10000f, 10000f, 10000f),
			Quaternion.identity
		);
		explosionSample = tmpExplosionInstance.gameObject;

		// Each clone lives for the particle system's duration plus 0.1 s.
		explosionLifeTime = tmpExplosionInstance.duration + deleteAnimationSecondPartLength;

		explosionSample.transform.SetParent(MeshSamples.gameTubesParentTransform);
		explosionSample.SetActive(false);
	}

	private static void initPseudoButtons()
	{
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out pauseMenuPseudoButton, "Pause Menu PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out rotateClockwisePseudoButton, "Rotate Clockwise PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out rotateCounterClockwisePseudoButton, "Rotate CounterClockwise PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out okPseudoButton, "OK PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out nextGalleryImagePseudoButton, "Next Gallery Image PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out prevGalleryImagePseudoButton, "Prev Gallery Image PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out showBackgroundGalleryPseudoButton, "Show Background Gallery PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out hideBackgroundGalleryPseudoButton, "Hide Background Gallery PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObjectComponent(out viewBackgroundImagePseudoButton, "View Background Image PseudoButton");
		SceneUtils.tryToFindMandatoryNamedObject(out backgroundGalleryImageLoadingSign, "Background Gallery Image Loading Sign");
		backgroundGalleryImageLoadingSign.SetActive(false);

		pauseMenuPseudoButton.setup();
		rotateClockwisePseudoButton.setup();
		rotateCounterClockwisePseudoButton.setup();
		okPseudoButton.setup();
		nextGalleryImagePseudoButton.setup();
		prevGalleryImagePseudoButton.setup();
		showBackgroundGalleryPseudoButton.setup();
		hideBackgroundGalleryPseudoButton.setup();
		viewBackgroundImagePseudoButton.setup();
	}

	/// <summary>
	/// Linear blend over stage levels 0..6. With low 3 and high 9, stageLevel 3 gives (3·3 + 9·3) /
	/// 6 = 6; the arithmetic is float because the range values are float.
	/// </summary>
	private static float getDifficultyLevelLinearProportion(int stageLevel, float lowestLevelValue, float highestLevelValue)
	{
		var divider = stageLevelCount - 1;
		return (lowestLevelValue * (divider - stageLevel) + highestLevelValue * stageLevel) / divider;
	}

	/// <summary>
	/// Quadratic blend using the factor (stageLevel/6)². With low 10 and high 70, stageLevel 3
	/// gives 10·0.75 + 70·0.25 = 25 and stageLevel 6 gives 70, so the value grows slowly at first
	/// and steeply near the end of a stage.
	/// </summary>
	private static float getDifficultyLevelSquareProportion(int stageLevel, float lowestLevelValue, float highestLevelValue)
	{
		var scaledFactor = stageLevel / (float)(stageLevelCount - 1);
		scaledFactor *= scaledFactor;
		return lowestLevelValue * (1 - scaledFactor) + highestLevelValue * scaledFactor;
	}

	private static int getColorVariabilityForDifficultyLevel(int stageLevel)
	{
		return Mathf.RoundToInt(getDifficultyLevelLinearProportion(stageLevel, lowestLevelColorVariability, highestLevelColorVariability));
	}

	/// <summary>
	/// After rounding, stage levels 0..6 give 10, 12, 17, 25, 37, 52 and 70.
	/// </summary>
	private static int getScoreMultiplierForDifficultyLevel(int stageLevel)
	{
		return Mathf.RoundToInt(getDifficultyLevelSquareProportion(stageLevel, lowestLevelScoreMultiplier, highestLevelScoreMultiplier));
	}

	/// <summary>
	/// Returns int.MaxValue for the last level, so its target is never reached. Otherwise it
	/// interpolates with integer division over stage levels 0..5 and stays at 200 from stage level
	/// 5 on; stageLevel 2 gives (50·3 + 200·2) / 5 = 110, so levels 0..6 of a stage need 50, 80,
	/// 110, 140, 170, 200 and 200.
	/// </summary>
	private static int getTubeCountToUnlockNextLevel(int level, int stageLevel)
	{
		const int lastDifficultyLevel = CycleDeletionGame.difficultyLevelCount - 1;
		if (level == lastDifficultyLevel)
			return int.MaxValue;

		const int tubeCountAchievementRange = stageLevelCount - 2;
		if (stageLevel >= tubeCountAchievementRange)
			return highestTubeCountToDeleteToUnlockNextlevel;

		return (
			lowestTubeCountToDeleteToUnlockNextlevel * (tubeCountAchievementRange - stageLevel) + highestTubeCountToDeleteToUnlockNextlevel * stageLevel
		) / tubeCountAchievementRange;
	}

	/// <summary>
	/// Closes any previous game as finished first (stats updated, local save deleted), then resets
	/// the turn, time and level counters and clears the grid. It runs the same turn check an OK
	/// press uses before the game canvas is shown.
	/// </summary>
	public static void startNewGameWithDifficultyLevel(int level)
	{
		createProfileAndSaveGameAfterGameOverAndSaveLocallyAndPossiblyToCloud();

		curTurn = 0;
		curGamePlayTime = 0d;

		setupLevelProperties(level);

		curLevelDeletedTubesCount = 0;
		updateLevelAndTubeCountOnScreen();

		updateGameScoreOnScreen();

		CycleDeletionPuzzleGrid.clear();

		checkTubesDeletionAndPrepareForNextTurn();

		GameCanvas.activate();
	}

	/// <summary>
	/// Raising unlockedDifficultyLevel also reports the level to the Tapjoy SDK and queues an
	/// unlock notice; the byte cast holds because levels stop at 48.
	/// </summary>
	private static void setupLevelProperties(int level)
	{
		curLevel = level;

		setLevelConstants(level);

		if (PlayerProfile.unlockedDifficultyLevel < curLevel)
		{
			PlayerProfile.unlockedDifficultyLevel = (byte)curLevel;
			Tapjoy.SetUserLevel(curLevel);

			BottomNotificationCanvas.addMessage(Translation.current.musicVideoUnlocked());
		}
	}

	private static void setLevelConstants(int level)
	{
		const int levelSetForStageCount = stageLevelCount;

		// Level 17 gives stage 2 and levelInStage 3, so colorVariability is 6, scoreMultiplier is
		// 25 × 1.8 = 45 and the target is 140.
		stage = level / levelSetForStageCount;
		var levelInStage = level % levelSetForStageCount;
		colorVariability = getColorVariabilityForDifficultyLevel(levelInStage);
		scoreMultiplier = getScoreMultiplierForDifficultyLevel(levelInStage) * stageScoreMultiplier[stage];

		tubeCountToDeleteToUnlockNextLevel = getTubeCountToUnlockNextLevel(level, levelInStage);
	}

	public static void setRotationPseudoButtonsActiveState(bool isOn)
	{
		rotateClockwisePseudoButton.setEnabledState(isOn);
		rotateCounterClockwisePseudoButton.setEnabledState(isOn);
	}

	public static void pseudoButtonPressed(PseudoButtonEnum buttonID)
	{
		switch (buttonID)
		{
			case PseudoButtonEnum.Pause:
				{
					backFromGameScreen();
					break;
				}
			case PseudoButtonEnum.TurnClockwise:
				{
					// Rotation needs a selected tube; any player interaction also calls the
					// banner-hiding hook first.
					if (GridObject.activeTube != null)
					{
						TopLevelLogic.temporaryHideAnyBannerAfterPlayerInteraction();
						GridObject.activeTube.rotateClockwise();
					}
					break;
				}
			case PseudoButtonEnum.TurnCounterClockwise:
				{
					if (GridObject.activeTube != null)
					{
						TopLevelLogic.temporaryHideAnyBannerAfterPlayerInteraction();
						GridObject.activeTube.rotateCounterClockwise();
					}
					break;
				}
			case PseudoButtonEnum.OK:
				{
					TopLevelLogic.temporaryHideAnyBannerAfterPlayerInteraction();
					checkTubesDeletionAndPrepareForNextTurn();
					break;
				}
			case PseudoButtonEnum.ViewBackgroundImage:
				{
					GalleryImageViewCanvas.activateAsMainView(GameCanvas.ui);
					break;
				}
			case PseudoButtonEnum.ShowBackgroundGallery:
				{
					// Switches to the standard background and swaps which toggle button is
					// visible. It records ingameGalleryHidden = true so that
					// updateIngameGalleryProperties keeps the standard background on later level
					// changes.
					GalleryImageViewCanvas.setStandardBackground();
					showBackgroundGalleryPseudoButton.gameObject.SetActive(false);
					hideBackgroundGalleryPseudoButton.gameObject.SetActive(true);
					PlayerProfile.ingameGalleryHidden = true;
					break;
				}
			case PseudoButtonEnum.HideBackgroundGallery:
				{
					GalleryImageViewCanvas.activateAsBackgroundView();
					showBackgroundGalleryPseudoButton.gameObject.SetActive(true);
					hideBackgroundGalleryPseudoButton.gameObject.SetActive(false);
					PlayerProfile.ingameGalleryHidden = false;
					break;
				}
			case PseudoButtonEnum.NextGalleryImage:
				{
					// Stepping through images works only while the show-gallery button is visible,
					// which per the cases above is when the gallery is the background view.
					if (showBackgroundGalleryPseudoButton.gameObject.activeSelf)
						GalleryImageViewCanvas.setNextImage();
					break;
				}
			case PseudoButtonEnum.PrevGalleryImage:
				{
					if (showBackgroundGalleryPseudoButton.gameObject.activeSelf)
						GalleryImageViewCanvas.setPrevImage();
					break;
				}
		}
	}

	/// <summary>
	/// Leaving is refused while a cloud save runs. Otherwise the game is saved so that the main
	/// menu can offer to continue it.
	/// </summary>
	private static void backFromGameScreen()
	{
		if (SynchronizationCanvas.saveToCloudInProgress)
			return;

		createProfileAndSaveGameAndSaveLocallyAndPossiblyToCloud();

		MainMenuCanvas.continueSavedGameAllowed = true;

		MainMenuCanvas.activate();
	}

	/// <summary>
	/// Order matters: profile stats are updated before their save data is built, and the save
	/// buffer must exist before the local write. The cloud upload is only flagged here, not
	/// performed.
	/// </summary>
	public static void createProfileAndSaveGameAndSaveLocallyAndPossiblyToCloud()
	{
		PlayerProfile.updatePlayTimeAndScoreDuringSaveGame();
		PlayerProfile.createProfileSaveData();
		createSaveGameDataForSave();

		saveCreatedSaveGameDataLocally();
		PlayerProfile.saveCreatedPlayerProfileDataLocally();

		MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
	}

	/// <summary>
	/// Entry point of each turn. It clears the selection and the chain marks, then either animates
	/// the marked cycles or goes straight to placing new objects.
	/// </summary>
	private static void checkTubesDeletionAndPrepareForNextTurn()
	{
		GridObject.clearActiveTube();

		CycleDeletionPuzzleGrid.disableAllChainMarks();

		if (CycleDeletionPuzzleGrid.markTubesForDeletion())
			beginTubeDeleteAnimation();
		else
			tryToStartNextTurn(false);
	}

	/// <summary>
	/// levelUpdated comes from the scoring step. If new objects fit, the turn counter advances, a
	/// level-up is saved and shown, and an interstitial may follow. If they do not fit, the game is
	/// over; this is deferred while a cloud save is running or has an unhandled error.
	/// </summary>
	private static void tryToStartNextTurn(bool levelUpdated)
	{
		CycleDeletionPuzzleGrid.checkObjectsWithTimers();

		var isPlacementSuccessful = CycleDeletionPuzzleGrid.tryToPlaceNewRandomObjects();

		if (isPlacementSuccessful)
		{
			CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();

			++curTurn;
			updateTurnOnScreen();

			bool thereWasLevelUpdateBeforeInterstitial;
			if (levelUpdated)
			{
				createProfileAndSaveGameAndSaveLocallyAndPossiblyToCloud();
				thereWasLevelUpdateBeforeInterstitial = true;

				PlayerProfile.updateLeaderboardsIfLoggedIn();
				LevelCompleteCanvas.activateBeforeContinueToNextLevel(curLevel);
			} else
				thereWasLevelUpdateBeforeInterstitial = false;

			if (TopLevelLogic.isTimeToShowInGameInterstitial() &&
					!SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud())
			{
				// The ad is skipped only when video ads are disabled or unavailable and static ads
				// are disabled as well. The game is saved before an ad is shown, unless the
				// level-up branch has already saved it.
				if (PlayerProfile.isInGameVideoAdsDisabled() || !TopLevelLogic.isVideoAvailable())
					if (PlayerProfile.isInGameStaticAdsDisabled())
						return;

				if (!thereWasLevelUpdateBeforeInterstitial)
					createProfileAndSaveGameAndSaveLocallyAndPossiblyToCloud();
				TopLevelLogic.tryToShowInterstitialAndRequestAnother();
			}
		} else
		{
			// Game over waits for the cloud save: Update keeps polling through
			// checkPendingCloudSaveAfterGameOverAndTryToPerformGameOverActions while the blocker
			// stops input.
			if (SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud())
			{
				isPendingCloudSaveAfterGameOver = true;
				interactionBlocker.SetActive(true);
			} else
			{
				gameOverActions();
			}
		}
	}

	/// <summary>
	/// Called every frame while the pending flag is set; it finishes only once no save is running
	/// and no save error is left unhandled.
	/// </summary>
	private static void checkPendingCloudSaveAfterGameOverAndTryToPerformGameOverActions()
	{
		if (SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud())
			return;

		isPendingCloudSaveAfterGameOver = false;
		interactionBlocker.SetActive(false);
		gameOverActions();
	}

	/// <summary>
	/// Shows the results screen, finalizes the stats, deletes the local save and may show an
	/// interstitial.
	/// </summary>
	private static void gameOverActions()
	{
		GameFinishedCanvas.activate();
		createProfileAndSaveGameAfterGameOverAndSaveLocally();

		TopLevelLogic.tryToShowInterstitialAndRequestAnother();
	}

	/// <summary>
	/// Marks the game as finished: the menu stops offering to continue, game-over stats are
	/// recorded and the local save is deleted. When logged in, the save buffer becomes an empty
	/// record carrying only checksums, so a later cloud upload replaces the cloud copy with it.
	/// </summary>
	public static void createProfileAndSaveGameAfterGameOverAndSaveLocallyAndPossiblyToCloud()
	{
		MainMenuCanvas.continueSavedGameAllowed = false;

		PlayerProfile.updatePlayTimeAndScoreAfterGameOver();
		PlayerProfile.createProfileSaveData();

		if (PlayerProfile.loginToCloudSuccessful)
			createEmptySaveGameDataForSave();
		deleteSaveGameLocally();

		PlayerProfile.saveCreatedPlayerProfileDataLocally();
		MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
	}

	/// <summary>
	/// Runs the same steps as
	/// createProfileAndSaveGameAfterGameOverAndSaveLocallyAndPossiblyToCloud; gameOverActions uses
	/// it.
	/// </summary>
	public static void createProfileAndSaveGameAfterGameOverAndSaveLocally()
	{
		MainMenuCanvas.continueSavedGameAllowed = false;

		PlayerProfile.updatePlayTimeAndScoreAfterGameOver();
		PlayerProfile.createProfileSaveData();

		if (PlayerProfile.loginToCloudSuccessful)
			createEmptySaveGameDataForSave();
		deleteSaveGameLocally();

		PlayerProfile.saveCreatedPlayerProfileDataLocally();
		MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
	}

	/// <summary>
	/// Blocks input, starts the fade from gray, and switches the marked tubes to the shared
	/// animated material whose color performDeleteAnimation changes each frame.
	/// </summary>
	private static void beginTubeDeleteAnimation()
	{
		interactionBlocker.SetActive(true);

		deleteAnimationActive = true;

		animationTime = 0;
		MaterialGenerator.animatedColorMaterial.color = startAnimationColor;
		CycleDeletionPuzzleGrid.changeDeletedTubesMaterialsToAnimated();
	}

	/// <summary>
	/// Scores the deletion and prepares follow-up objects. For example, deleteTubes returns 120 at
	/// multiplier 45, giving 5400; with 20 figures deleted the bonus is 1 + 2·11/151 ≈ 1.146, so
	/// the turn scores 6186 after truncation to ulong. The game score is capped at
	/// PlayerProfile.maxScore.
	/// </summary>
	private static void endTubeDeleteAnimationAndCheckForExplosions()
	{
		deleteAnimationActive = false;

		// Clears any leftover jump-ball state before a new animation chain can start one.
		pendingJumpBallTrigger = false;
		isPerformingJumpBallAnimation = false;

		var curTubeDeletionTotalScore = (ulong)(scoreMultiplier * CycleDeletionPuzzleGrid.deleteTubes(
			out deletedFiguresCount, out someExplosionsAfterTubeDeletions, out someGiftsAfterTubesDeletion,
			out someElectricDischargesAfterTubesDeletion
		));

		float turnScoreMultiplier = getTubeDeletionBonusMultiplier(deletedFiguresCount);
		if (turnScoreMultiplier > 1)
		{
			curTubeDeletionTotalScore = (ulong)(curTubeDeletionTotalScore * turnScoreMultiplier);
			BottomNotificationCanvas.addTubeDeletionBonusMessage(turnScoreMultiplier, deletedFiguresCount);
		}

		PlayerProfile.curGameScore += curTubeDeletionTotalScore;
		if (PlayerProfile.curGameScore > PlayerProfile.maxScore)
			PlayerProfile.curGameScore = PlayerProfile.maxScore;

		if (PlayerProfile.bestTurnScore < curTubeDeletionTotalScore)
		{
			PlayerProfile.bestTurnScore = curTubeDeletionTotalScore;
			BottomNotificationCanvas.addMessage(Translation.current.newBestTurn() + ": " + curTubeDeletionTotalScore);
		}

		// Temporary gift boxes and jump balls are placed now so they are visible during the
		// following animations; the real gifts are placed later, in
		// updateScoreLevelAndTryToStartNextTurn.
		if (someGiftsAfterTubesDeletion)
			CycleDeletionPuzzleGrid.placeTmpGiftBoxes();

		if (CycleDeletionPuzzleGrid.stoneBreakingJumpBallList != null)
			tmpStoneBreakingJumpBalls = CycleDeletionPuzzleGrid.placeTmpStoneBreakingJumpBalls();
		else
			tmpStoneBreakingJumpBalls = null;

		if (CycleDeletionPuzzleGrid.spikedSphereBreakingJumpBallList != null)
			tmpSpikedSphereBreakingJumpBalls = CycleDeletionPuzzleGrid.placeTmpSpikedSphereBreakingJumpBalls();
		else
			tmpSpikedSphereBreakingJumpBalls = null;

		checkAnimationBegin(0);
	}

	/// <summary>
	/// Runs the first applicable animation from step on: 0 sparks, 1 explosions, 2 jump balls, 3
	/// temporary gift boxes, 4 scoring and next turn. Each perform method calls back here with the
	/// next step when its phase ends, and goto case falls through the steps that do not apply.
	/// </summary>
	public static void checkAnimationBegin(int step)
	{
		switch (step)
		{
			case 0:
				if (someElectricDischargesAfterTubesDeletion)
				{
					beginSparkAnimation();
					break;
				}
				goto case 1;
			case 1:
				if (someExplosionsAfterTubeDeletions)
				{
					beginExplosionAnimation();
					break;
				}
				else
					goto case 2;
			case 2:
				if (CycleDeletionPuzzleGrid.jumpBallsPresent())
				{
					beginJumpBallAnimation();
					break;
				} else
					goto case 3;
			case 3:
				// The temporary gift box pause is skipped after electric discharges, or when jump
				// balls remain.
				if (someGiftsAfterTubesDeletion && !someElectricDischargesAfterTubesDeletion && !CycleDeletionPuzzleGrid.jumpBallsPresent())
				{
					beginShowingTmpGiftBoxes();
					break;
				} else
					goto case 4;
			case 4:
				updateScoreLevelAndTryToStartNextTurn();
				break;
		}
	}

	/// <summary>
	/// Returns 1 for up to 9 figures and 3 at 160, and keeps rising beyond 160; for example, 85
	/// figures give 1 + 2·76/151 ≈ 2.01. The float delta keeps the division from being an integer
	/// division.
	/// </summary>
	private static float getTubeDeletionBonusMultiplier(int tubeCount)
	{
		if (tubeCount <= tubeCountForBonusLowThreshold)
			return tubeCountForBonusLowMultiplier;
		return tubeCountForBonusLowMultiplier + tubeCountForBonusMultiplierDelta * (tubeCount - tubeCountForBonusLowThreshold) / tubeCountForBonusDelta;
	}

	/// <summary>
	/// Records the best score, refreshes the display, and credits the deleted figures toward the
	/// level target. A level-up can happen before the gifts are placed, so placeGifts then uses the
	/// new stage and colorVariability. The blocker is lifted before the next turn starts.
	/// </summary>
	private static void updateScoreLevelAndTryToStartNextTurn()
	{
		if (PlayerProfile.bestGameScore < PlayerProfile.curGameScore)
			PlayerProfile.bestGameScore = PlayerProfile.curGameScore;

		updateGameScoreOnScreen();

		SoundAndMusicControl.updateTrackLockedStateByScore();

		curLevelDeletedTubesCount += deletedFiguresCount;
		bool levelUpdated;

		// On the last level the target is int.MaxValue, so neither the level check nor the tube
		// counter update runs.
		if (tubeCountToDeleteToUnlockNextLevel != int.MaxValue)
		{
			levelUpdated = checkDeletedTubeCountAndSetupNextLevelIfRequired();

			updateLevelAndTubeCountOnScreen();
		} else
			levelUpdated = false;

		if (someGiftsAfterTubesDeletion)
			CycleDeletionPuzzleGrid.placeGifts(stage, colorVariability);

		interactionBlocker.SetActive(false);

		tryToStartNextTurn(levelUpdated);

		AchievementsMenagement.setPossibleNewAchievement();
	}

	/// <summary>
	/// Reaching the target moves to the next level and resets the counter to 0, dropping any
	/// excess: with a target of 110 and 125 deleted, the game moves on with 0 counted.
	/// </summary>
	private static bool checkDeletedTubeCountAndSetupNextLevelIfRequired()
	{
		if (curLevelDeletedTubesCount >= tubeCountToDeleteToUnlockNextLevel)
		{
			setupLevelProperties(curLevel + 1);
			updateIngameGalleryProperties();
			curLevelDeletedTubesCount = 0;

			PlayerProfile.checkGiftizMissionAndNotifyIfRequired(curLevel);

			return true;
		}

		return false;
	}

	/// <summary>
	/// Objects hit by the discharge are removed at once; the countdown only times the spark effect
	/// before step 1.
	/// </summary>
	private static void beginSparkAnimation()
	{
		CycleDeletionPuzzleGrid.deleteObjectsAfterElectricDischargeAndSetSparks();

		sparkAnimationActive = true;
		sparkAnimationCountdown = MeshSamples.electricSparkDuration;
	}

	private static void beginShowingTmpGiftBoxes()
	{
		showingTmpGiftBoxesActive = true;
		showingTmpGiftBoxesCountdown = showingTmpGiftBoxesTime;
	}

	/// <summary>
	/// checkExplosionChainReaction returns the number of chain steps; the steps then play one after
	/// another, starting from 1.
	/// </summary>
	private static void beginExplosionAnimation()
	{
		explosionChainLength = CycleDeletionPuzzleGrid.checkExplosionChainReaction();

		explosionAnimationActive = true;
		curExplosionChainIndex = 1;

		beginCurrentExplosion();
	}

	private static void beginCurrentExplosion()
	{
		animationTime = 0;
		explodedObjectsorCurrentIterationsRemoved = false;

		// explosionFlag holds the chain step (1..explosionChainLength) at which each cell
		// explodes.
		for (int i = 0; i < CycleDeletionPuzzleGrid.puzzleWidth; ++i)
			for (int j = 0; j < CycleDeletionPuzzleGrid.puzzleHeight; ++j)
				if (CycleDeletionPuzzleGrid.explosionFlag[i, j] == curExplosionChainIndex)
					createExplosionParticleAt(i, j);
	}

	/// <summary>
	/// Level numbers are shown 1-based. The tubes-left count is left out on the last level, where
	/// the target is int.MaxValue. The text goes to the label set that matches whether banner ads
	/// are disabled.
	/// </summary>
	public static void updateLevelAndTubeCountOnScreen()
	{
		var levelInfoText = PlayerProfile.isInGameBannerAdsDisabled() ? GameCanvas.bannerOffLevelInfoText : GameCanvas.bannerOnLevelInfoText;
		if (curLevel < difficultyLevelCount - 1)
		{
			var tubesLeftToDelete = tubeCountToDeleteToUnlockNextLevel - curLevelDeletedTubesCount;
			levelInfoText.text = Translation.current.levelLetter() + (curLevel + 1) + ", " + Translation.current.tubes() + ": " + tubesLeftToDelete;
		} else
			levelInfoText.text = Translation.current.levelLetter() + (curLevel + 1);
	}

	public static void updateGameScoreOnScreen()
	{
		var scoreInfoText = PlayerProfile.isInGameBannerAdsDisabled() ? GameCanvas.bannerOffScoreInfoText : GameCanvas.bannerOnScoreInfoText;
		scoreInfoText.text = Translation.current.score() + ": " + PlayerProfile.curGameScore;
	}

	public static void updateTurnOnScreen()
	{
		var turnInfoText = PlayerProfile.isInGameBannerAdsDisabled() ? GameCanvas.bannerOffTurnInfoText : GameCanvas.bannerOnTurnInfoText;
		turnInfoText.text = Translation.current.turn() + ": " + curTurn;
	}

	/// <summary>
	/// Drives the animations only while the game canvas is shown, and play time accumulates per
	/// frame there. Escape leaves the game unless the blocker is up or game over is pending.
	/// </summary>
	void Update()
	{
		if (GameCanvas.ui == null || !GameCanvas.ui.activeSelf)
			return;

		if (GameCanvas.ui.activeSelf)
			curGamePlayTime += Time.deltaTime;

		if (deleteAnimationActive)
			performDeleteAnimation();
		if (sparkAnimationActive)
			performSparkAnimation();
		if (explosionAnimationActive)
			performExplosionAnimation();
		if (showingTmpGiftBoxesActive)
			performTmpGiftBoxesAnimation();

		if (pendingJumpBallTrigger)
			waitForJumpBallTrigger();
		if (isPerformingJumpBallAnimation)
			performJumpBallAnimation();

		if (isPendingCloudSaveAfterGameOver)
			checkPendingCloudSaveAfterGameOverAndTryToPerformGameOverActions();
		else if (Input.GetKeyDown(KeyCode.Escape) && !interactionBlocker.activeSelf)
			backFromGameScreen();
	}

	/// <summary>
	/// Time advances before the color is computed, and the end is checked on the next frame, so the
	/// frame that crosses 0.5 s sets the fully transparent color. At 0.2 s, t·2.5 = 0.5 and
	/// SmoothStep gives 0.5, so red becomes 128·0.5 + 255·0.5 = 191. SmoothStep clamps its input,
	/// so overshooting a part holds that part's end color.
	/// </summary>
	private void performDeleteAnimation()
	{
		if (animationTime >= deleteAnimationLength)
		{
			endTubeDeleteAnimationAndCheckForExplosions();
			return;
		}

		animationTime += Time.deltaTime;
		Color32 prevColor, curColor;
		float t, rcpAnimationSubTime;

		if (animationTime < deleteAnimationFirstPartLength)
		{
			t = animationTime;
			rcpAnimationSubTime = rcpDeleteAnimationFirstPartLength;
			prevColor = startAnimationColor; curColor = middleAnimationColor;
		} else
		{
			t = animationTime - deleteAnimationFirstPartLength;
			rcpAnimationSubTime = rcpDeleteAnimationSecondPartLength;
			prevColor = middleAnimationColor; curColor = endAnimationColor;
		}

		var smoothedScaledTime = Mathf.SmoothStep(0, 1, t * rcpAnimationSubTime);
		var invCalcProportion = 1f - smoothedScaledTime;
		var calculatedColor = new Color32(
			(byte)(prevColor.r * invCalcProportion + curColor.r * smoothedScaledTime),
			(byte)(prevColor.g * invCalcProportion + curColor.g * smoothedScaledTime),
			(byte)(prevColor.b * invCalcProportion + curColor.b * smoothedScaledTime),
			(byte)(prevColor.a * invCalcProportion + curColor.a * smoothedScaledTime)
		);

		MaterialGenerator.animatedColorMaterial.color = calculatedColor;
	}

	private void performSparkAnimation()
	{
		sparkAnimationCountdown -= Time.deltaTime;

		if (sparkAnimationCountdown <= 0)
		{
			sparkAnimationActive = false;
			checkAnimationBegin(1);
		}
	}

	private void performTmpGiftBoxesAnimation()
	{
		showingTmpGiftBoxesCountdown -= Time.deltaTime;

		if (showingTmpGiftBoxesCountdown <= 0)
		{
			showingTmpGiftBoxesActive = false;
			checkAnimationBegin(4);
		}
	}

	/// <summary>
	/// Within each 0.25 s chain step, that step's objects are removed once after 0.05 s. When the
	/// step ends, the next chain index starts, or step 2 of checkAnimationBegin follows the last
	/// one. Time advances only while a step is running.
	/// </summary>
	private void performExplosionAnimation()
	{
		if (animationTime >= removeExplodedObjectTimeout && !explodedObjectsorCurrentIterationsRemoved)
		{
			CycleDeletionPuzzleGrid.deleteExplodedObjectsForIteration(curExplosionChainIndex);
			explodedObjectsorCurrentIterationsRemoved = true;
		}

		if (animationTime >= explosionAnimationLength)
		{
			if (++curExplosionChainIndex > explosionChainLength)
			{
				explosionAnimationActive = false;
				checkAnimationBegin(2);
			} else
				beginCurrentExplosion();
		} else
			animationTime += Time.deltaTime;
	}

	/// <summary>
	/// This .dat name is used for the cloud saved game; the local file is saved under the bare
	/// name.
	/// </summary>
	public static string getSaveGameFileNameWithExtension()
	{
		return saveGameFileName + ".dat";
	}

	/// <summary>
	/// Writes the buffer built by createSaveGameDataForSave, which must run first or
	/// saveGameDataForSave is null.
	/// </summary>
	public static bool saveCreatedSaveGameDataLocally()
	{
		return PersistentPathDataUtils.saveData(saveGameDataForSave, saveGameFileName);
	}

	/// <summary>
	/// Reverses the save: XOR with the profile cipher, verify the checksum, then apply the fields
	/// in the order they were written.
	/// </summary>
	public static bool loadGame()
	{
		List<byte> saveGameBytesList;
		if (!PersistentPathDataUtils.loadData(saveGameFileName, out saveGameBytesList))
			return false;

		PlayerProfile.xorCypher.applyToByteList(saveGameBytesList);

		return checkAndApplySaveGameLoadedData(saveGameBytesList);
	}

	/// <summary>
	/// Layout: version, level, score, level deletions, turn, play time in ms, item count, then per
	/// item x, y and type, plus angle and four packed colors when the type uses them and a
	/// countdown when used. Three checksum values over all preceding bytes follow, then the whole
	/// buffer, checksums included, is XOR-scrambled. The read order in tryToApplySaveGameLoadedData
	/// must match.
	/// </summary>
	public static void createSaveGameDataForSave()
	{
		var saveData = new DataMemoryStream();
		saveData.initForWrite();

		saveData.add(saveGameVersion);

		saveData.add(curLevel);
		saveData.add(PlayerProfile.curGameScore);
		saveData.add(curLevelDeletedTubesCount);
		saveData.add(curTurn);

		// 12.3456 s is stored as 12345 ms; anything below a millisecond is dropped.
		saveData.add((ulong)(curGamePlayTime * 1000));

		var parsedGrid = CycleDeletionPuzzleGrid.createSaveGameGridData();
		var gridItemCount = parsedGrid.Count;
		saveData.add(gridItemCount);

		for (var iter = 0; iter < gridItemCount; ++iter)
		{
			var curItem = parsedGrid[iter];
			saveData.add(curItem.x);
			saveData.add(curItem.y);
			saveData.add(curItem.type);

			if (curItem.isColorsAndAngleUsed())
			{
				saveData.add(curItem.angle);
				saveData.add(curItem.upColor);
				saveData.add(curItem.rightColor);
				saveData.add(curItem.downColor);
				saveData.add(curItem.leftColor);
			}

			if (curItem.isStateChangeCountdownUsed())
				saveData.add(curItem.stateChangeCountdown);
		}

		var checkSum = new ByteSequenceCheckSum();
		checkSum.addBytes(saveData.byteList, 0, (uint)saveData.byteList.Count);
		saveData.add(checkSum.s);
		saveData.add(checkSum.s3);
		saveData.add(checkSum.s5);

		PlayerProfile.xorCypher.applyToByteList(saveData.byteList);
		saveGameDataForSave = saveData.byteList.ToArray();
	}

	/// <summary>
	/// Same checksum trailer and scrambling as a normal save, but with no version or fields, which
	/// isEmptySaveGame detects by size.
	/// </summary>
	public static void createEmptySaveGameDataForSave()
	{
		var saveData = new DataMemoryStream();
		saveData.initForWrite();

		var checkSum = new ByteSequenceCheckSum();
		checkSum.addBytes(saveData.byteList, 0, (uint)saveData.byteList.Count);
		saveData.add(checkSum.s);
		saveData.add(checkSum.s3);
		saveData.add(checkSum.s5);

		PlayerProfile.xorCypher.applyToByteList(saveData.byteList);
		saveGameDataForSave = saveData.byteList.ToArray();
	}

	private static bool checkAndApplySaveGameLoadedData(List<byte> byteList)
	{
		DataMemoryStream saveData;
		if (!PersistentPathDataUtils.checkDataConsistencyByCheckSum(byteList, out saveData))
			return false;

		return tryToApplySaveGameLoadedData(saveData);
	}

	/// <summary>
	/// Returns false only for a version above saveGameVersion, before any state changes. Fields are
	/// read straight into the game and profile statics, the grid is rebuilt object by object, and
	/// level properties are recomputed from the loaded level; a deletion count already at the
	/// target advances the level at once.
	/// </summary>
	public static bool tryToApplySaveGameLoadedData(DataMemoryStream saveData)
	{
		int versionNumber;
		saveData.read(out versionNumber);
		if (versionNumber > saveGameVersion)
			return false;

		saveData.read(out curLevel);
		if (PlayerProfile.unlockedDifficultyLevel < curLevel)
		{
			PlayerProfile.unlockedDifficultyLevel = (byte)curLevel;
			Tapjoy.SetUserLevel(curLevel);
		}

		saveData.read(out PlayerProfile.curGameScore);
		if (PlayerProfile.curGameScore > PlayerProfile.maxScore)
			PlayerProfile.curGameScore = PlayerProfile.maxScore;

		saveData.read(out curLevelDeletedTubesCount);
		saveData.read(out curTurn);

		ulong gamePlayTimeAsLong;
		saveData.read(out gamePlayTimeAsLong);
		// Game time becomes seconds; the profile receives the raw milliseconds.
		curGamePlayTime = gamePlayTimeAsLong / 1000d;
		PlayerProfile.curGamePlayTime = gamePlayTimeAsLong;

		int gridItemCount;
		saveData.read(out gridItemCount);

		// One item is reused for every entry, so any field a type does not read keeps its value
		// from an earlier entry.
		var curItem = new SaveGameGridItem();
		CycleDeletionPuzzleGrid.clear();

		for (var iter = 0; iter < gridItemCount; ++iter)
		{
			// Version 0 stored the angle before the type and always stored all four colors; later
			// versions write them only when the type uses them.
			if (versionNumber == 0)
			{
				saveData.read(out curItem.x);
				saveData.read(out curItem.y);
				saveData.read(out curItem.angle);
				saveData.read(out curItem.type);
				saveData.read(out curItem.upColor);
				saveData.read(out curItem.rightColor);
				saveData.read(out curItem.downColor);
				saveData.read(out curItem.leftColor);

				correctColorForOldVersion(ref curItem.upColor);
				correctColorForOldVersion(ref curItem.rightColor);
				correctColorForOldVersion(ref curItem.downColor);
				correctColorForOldVersion(ref curItem.leftColor);
			} else
			{
				saveData.read(out curItem.x);
				saveData.read(out curItem.y);
				saveData.read(out curItem.type);

				if (curItem.isColorsAndAngleUsed())
				{
					saveData.read(out curItem.angle);
					saveData.read(out curItem.upColor);
					saveData.read(out curItem.rightColor);
					saveData.read(out curItem.downColor);
					saveData.read(out curItem.leftColor);

					// Color pairs from versions below 3 are remapped by correctColorForOldVersion.
					if (versionNumber < 3)
					{
						correctColorForOldVersion(ref curItem.upColor);
						correctColorForOldVersion(ref curItem.rightColor);
						correctColorForOldVersion(ref curItem.downColor);
						correctColorForOldVersion(ref curItem.leftColor);
					}
				}

				if (curItem.isStateChangeCountdownUsed())
					saveData.read(out curItem.stateChangeCountdown);
			}

			MeshSamples.createGridObjectFromSaveDataAndPlaceOnTheGrid(curItem);
		}
		CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();

		setupLevelProperties(curLevel);
		if (tubeCountToDeleteToUnlockNextLevel != int.MaxValue)
			checkDeletedTubeCountAndSetupNextLevelIfRequired();

		updateLevelAndTubeCountOnScreen();
		updateGameScoreOnScreen();
		updateTurnOnScreen();

		return true;
	}

	/// <summary>
	/// A byte packs two 4-bit colors, the first in the low nibble. A nibble equal to 8 becomes
	/// TubeEndColorSet.unusedColor: 0x83 has first color 3 and second color 8, so only the high
	/// nibble changes.
	/// </summary>
	private static void correctColorForOldVersion(ref byte packedColorPair)
	{
		var firstColor = (byte)(packedColorPair & 0xF);
		var secondColor = (byte)(packedColorPair >> 4);

		if (firstColor == 8)
			firstColor = TubeEndColorSet.unusedColor;
		if (secondColor == 8)
			secondColor = TubeEndColorSet.unusedColor;

		packedColorPair = (byte)(firstColor | secondColor << 4);
	}

	public static void deleteSaveGameLocally()
	{
		PersistentPathDataUtils.deleteMainTmpAndBackupFile(saveGameFileName);
	}

	private static byte[] saveGameDataForSave;

	public static bool hasSaveGameData()
	{
		return saveGameDataForSave != null;
	}

	public static void clearSaveGameData()
	{
		saveGameDataForSave = null;
	}

	public static bool isEmptySaveGame(DataMemoryStream saveData)
	{
		// The threshold is 3 × 8 = 24 bytes; the empty record from createEmptySaveGameDataForSave
		// holds only its checksum values.
		const int smallestPossibleEmptySaveGameSize = sizeof(ulong) * 3;

		return saveData.byteList.Count <= smallestPossibleEmptySaveGameSize;
	}

	/// <summary>
	/// Holds the caller's callback between the asynchronous open and commit; a second call before
	/// the first one finishes replaces it.
	/// </summary>
	private static SaveToCloudResultDelegate saveToCloudResultDelegate;
	/// <summary>
	/// Opens the saved game from the network only, keeping the unmerged version on conflict;
	/// onCloudSaveGameOpened then commits saveGameDataForSave.
	/// </summary>
	public static void saveCreatedSaveGameToCloud(SaveToCloudResultDelegate resultDelegate)
	{
		saveToCloudResultDelegate = resultDelegate;
		SynchronizationCanvas.savedGameClient.OpenWithAutomaticConflictResolution(
			getSaveGameFileNameWithExtension(), DataSource.ReadNetworkOnly,
			ConflictResolutionStrategy.UseUnmerged, onCloudSaveGameOpened
		);
	}

	/// <summary>
	/// A failed open reports false without writing; on success, the commit result reaches the
	/// callback through onCloudSaveGameWritten.
	/// </summary>
	public static void onCloudSaveGameOpened(
		SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata
	)
	{
		if (savedGameRequestStatus == SavedGameRequestStatus.Success)
			// save the byte array to cloud
			SynchronizationCanvas.savedGameClient.CommitUpdate(
				savedGameMetadata, default(SavedGameMetadataUpdate), saveGameDataForSave, onCloudSaveGameWritten
			);
		else
			saveToCloudResultDelegate(false);
	}

	public static void onCloudSaveGameWritten(
		SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata
	)
	{
		saveToCloudResultDelegate(savedGameRequestStatus == SavedGameRequestStatus.Success);
	}

	/// <summary>
	/// Recomputes the gallery indexes for the current level and restores the background mode the
	/// player chose.
	/// </summary>
	public static void updateIngameGalleryProperties()
	{
		GalleryImageViewCanvas.setupIndexesForCurGameLevel();
		if (!PlayerProfile.ingameGalleryHidden)
			GalleryImageViewCanvas.activateAsBackgroundView();
		else
			GalleryImageViewCanvas.setStandardBackground();
	}

	#region ElectricDischargeVariables
	/// <summary>
	/// For each ball, the grid cells it jumps through; the outer index matches the temporary ball
	/// arrays.
	/// </summary>
	private static Coord2D[][] stoneDestructionJumpSequence;
	private static Coord2D[][] spikedSphereDestructionJumpSequence;

	/// <summary>
	/// The longest sequence over both ball kinds; the animation ends once currentJumpIndex reaches
	/// it.
	/// </summary>
	private static int ballDestructionChainLength;

	private static bool pendingJumpBallTrigger;
	private static bool isPerformingJumpBallAnimation;

	/// <summary>
	/// Jump starts are synchronized to GridObject's shared phase index; waitForJumpBallTrigger
	/// compares it against this saved value.
	/// </summary>
	private static int prevBallsJumpPhase;
	private static int currentJumpIndex;
	private static ParabolicTrajectory[] stoneDestructionTrajectory;
	private static ParabolicTrajectory[] spikedSphereDestructionTrajectory;

	private static Transform[] tmpStoneBreakingJumpBalls;
	private static Transform[] tmpSpikedSphereBreakingJumpBalls;

	private static float ballJumpCurTime;
	#endregion

	#region ElectricDischargeMethods
	/// <summary>
	/// Builds the jump sequences and arms the trigger. The balls start moving only at a suitable
	/// phase change, which waitForJumpBallTrigger checks each frame.
	/// </summary>
	public static void beginJumpBallAnimation()
	{
		int stoneMaxChainLength;
		stoneDestructionJumpSequence = CycleDeletionPuzzleGrid.createStoneDestructionJumpSet(out stoneMaxChainLength);

		int spikedSphereMaxChainLength;
		spikedSphereDestructionJumpSequence = CycleDeletionPuzzleGrid.createSpikedSphereDestructionJumpSet(out spikedSphereMaxChainLength);

		ballDestructionChainLength = Mathf.Max(stoneMaxChainLength, spikedSphereMaxChainLength);

		pendingJumpBallTrigger = true;
		prevBallsJumpPhase = GridObject.commonJumpBallPhaseIndex;
	}

	/// <summary>
	/// Acts only when the shared phase index changes; if that phase cannot start a sequence, it
	/// remembers the new phase and waits for the next change. On start, the balls are detached from
	/// their temporary parents and their first trajectories are set.
	/// </summary>
	public static void waitForJumpBallTrigger()
	{
		if (prevBallsJumpPhase != GridObject.commonJumpBallPhaseIndex)
		{
			if (GridObject.isBallJumpSequenceCanBeStartedFromCurrentPhase())
			{
				pendingJumpBallTrigger = false;

				currentJumpIndex = 0;
				unbindBallsAndDestroyTmpParents(tmpStoneBreakingJumpBalls);
				unbindBallsAndDestroyTmpParents(tmpSpikedSphereBreakingJumpBalls);

				// The trajectory arrays mirror the ball arrays and stay null when that kind of
				// ball is absent.
				stoneDestructionTrajectory = (tmpStoneBreakingJumpBalls == null) ?
					null : new ParabolicTrajectory[tmpStoneBreakingJumpBalls.Length];
				spikedSphereDestructionTrajectory = (tmpSpikedSphereBreakingJumpBalls == null) ?
					null : new ParabolicTrajectory[tmpSpikedSphereBreakingJumpBalls.Length];

				ballJumpCurTime = 0;
				isPerformingJumpBallAnimation = true;

				initJumpBallTrajectories(stoneDestructionTrajectory, tmpStoneBreakingJumpBalls, stoneDestructionJumpSequence);
				initJumpBallTrajectories(spikedSphereDestructionTrajectory, tmpSpikedSphereBreakingJumpBalls, spikedSphereDestructionJumpSequence);
			} else
				prevBallsJumpPhase = GridObject.commonJumpBallPhaseIndex;
		}
	}

	/// <summary>
	/// Each ball sits two levels below a temporary parent object. The ball is moved under the game
	/// tubes parent, the temporary object is destroyed, and the ball's JumpBallIdleState component
	/// is disabled.
	/// </summary>
	public static void unbindBallsAndDestroyTmpParents(Transform[] ballsArr)
	{
		if (ballsArr == null)
			return;

		foreach (var curBallTransform in ballsArr)
		{
			var tmpParent = curBallTransform.parent.parent;
			curBallTransform.parent = MeshSamples.gameTubesParentTransform;
			Destroy(tmpParent.gameObject);

			var idleScript = curBallTransform.gameObject.GetComponent<JumpBallIdleState>();
			idleScript.enabled = false;
		}
	}

	/// <summary>
	/// Sets each ball's trajectory from its previous cell (or, for jump 0, its current position) to
	/// the cell at currentJumpIndex. A ball whose sequence has no entry at that index is destroyed
	/// and nulled, and later calls skip it.
	/// </summary>
	public static void initJumpBallTrajectories(
		ParabolicTrajectory[] parabolicTrajectoryArr, Transform[] ballsArr, Coord2D[][] coord2DArr
	)
	{
		if (parabolicTrajectoryArr == null)
			return;

		var len = parabolicTrajectoryArr.Length;
		var prevBallJumpIndex = currentJumpIndex - 1;

		for (int i = 0; i < len; ++i)
		{
			var ballTransform = ballsArr[i];
			if (ballTransform == null)
				continue;

			var curCoord2DArr = coord2DArr[i];
			if (curCoord2DArr.Length <= currentJumpIndex)
			{
				Destroy(ballTransform.gameObject);
				ballsArr[i] = null;
				continue;
			}

			Vector3 srcWorldPos, destWorldPos;
			if (currentJumpIndex == 0)
				srcWorldPos = ballTransform.position;
			else
			{
				var srcCoord2D = curCoord2DArr[prevBallJumpIndex];
				srcWorldPos = CycleDeletionPuzzleGrid.gridPositionToWorldPosition(srcCoord2D.x, srcCoord2D.y);
			}

			var destCoord2D = curCoord2DArr[currentJumpIndex];
			destWorldPos = CycleDeletionPuzzleGrid.gridPositionToWorldPosition(destCoord2D.x, destCoord2D.y);

			parabolicTrajectoryArr[i].init(srcWorldPos.x, srcWorldPos.z, destWorldPos.x, destWorldPos.z, GridObject.ballDestructionJumpPeriod);
		}
	}

	/// <summary>
	/// When a jump period has elapsed and the longest chain is done, the remaining balls are
	/// destroyed and step 3 follows. Otherwise the leftover time carries over, the objects at the
	/// current cells are destroyed with dust or bursts, and the next trajectories start.
	/// </summary>
	public static void performJumpBallAnimation()
	{
		ballJumpCurTime += Time.deltaTime;
		if (ballJumpCurTime >= GridObject.ballDestructionJumpPeriod)
		{
			if (currentJumpIndex >= ballDestructionChainLength)
			{
				removeAllDestructiveJumpBalls(ref tmpStoneBreakingJumpBalls);
				removeAllDestructiveJumpBalls(ref tmpSpikedSphereBreakingJumpBalls);

				isPerformingJumpBallAnimation = false;

				checkAnimationBegin(3);

				return;
			}

			// Subtracting keeps the overshoot: with a period of 0.3 s, a time of 0.34 s continues
			// at 0.04 s.
			while (ballJumpCurTime >= GridObject.ballDestructionJumpPeriod)
				ballJumpCurTime -= GridObject.ballDestructionJumpPeriod;

			destroyObjectsByJumpBalls(stoneDestructionJumpSequence, CycleDeletionPuzzleGrid.createStoneDustAtGridPositions);
			destroyObjectsByJumpBalls(spikedSphereDestructionJumpSequence, CycleDeletionPuzzleGrid.createElectricBurstAtGridPositions);

			++currentJumpIndex;
			initJumpBallTrajectories(stoneDestructionTrajectory, tmpStoneBreakingJumpBalls, stoneDestructionJumpSequence);
			initJumpBallTrajectories(spikedSphereDestructionTrajectory, tmpSpikedSphereBreakingJumpBalls, spikedSphereDestructionJumpSequence);
		}

		placeJumpBallsOnTrajectories(stoneDestructionTrajectory, tmpStoneBreakingJumpBalls);
		placeJumpBallsOnTrajectories(spikedSphereDestructionTrajectory, tmpSpikedSphereBreakingJumpBalls);
	}

	/// <summary>
	/// Destroys every remaining ball; setting the ref parameter to null also clears the caller's
	/// field.
	/// </summary>
	private static void removeAllDestructiveJumpBalls(ref Transform[] ballsArr)
	{
		if (ballsArr == null)
			return;

		for (int i = 0; i < ballsArr.Length; ++i)
			if (ballsArr[i])
			{
				Destroy(ballsArr[i].gameObject);
				ballsArr[i] = null;
			}
		ballsArr = null;
	}

	/// <summary>
	/// Places each live ball at ballJumpCurTime along its parabola in x and z; the y coordinate
	/// keeps its current value.
	/// </summary>
	public static void placeJumpBallsOnTrajectories(ParabolicTrajectory[] parabolicTrajectoryArr, Transform[] ballsArr)
	{
		if (parabolicTrajectoryArr == null)
			return;

		var len = parabolicTrajectoryArr.Length;
		for (int i = 0; i < len; ++i)
		{
			var ballTransform = ballsArr[i];
			if (ballTransform == null)
				continue;

			float xCoord, zCoord;
			parabolicTrajectoryArr[i].calcCoordinatesAtTime(ballJumpCurTime, out xCoord, out zCoord);

			var ballPos = ballTransform.position;
			ballPos.x = xCoord;
			ballPos.z = zCoord;
			ballTransform.position = ballPos;
		}
	}

	private delegate void InstantiateParticleAtGridPositionDelegate(int x, int y);
	/// <summary>
	/// Destroys the object at each sequence's current cell and spawns the effect there, but only
	/// for sequences that still have a following cell, so a sequence's last cell is not destroyed
	/// here.
	/// </summary>
	private static void destroyObjectsByJumpBalls(
		Coord2D[][] jumpSequenceArr, InstantiateParticleAtGridPositionDelegate instantiateParticleDelegate
	)
	{
		if (jumpSequenceArr == null)
			return;

		var len = jumpSequenceArr.Length;
		var nextJumpIndex = currentJumpIndex + 1;

		for (int i = 0; i < len; ++i)
		{
			var curJumpSequence = jumpSequenceArr[i];
			if (nextJumpIndex >= curJumpSequence.Length)
				continue;

			var curGridPos = curJumpSequence[currentJumpIndex];
			CycleDeletionPuzzleGrid.destroyGridObjectAtPosition(curGridPos.x, curGridPos.y);
			instantiateParticleDelegate(curGridPos.x, curGridPos.y);
		}
	}
	#endregion
}
