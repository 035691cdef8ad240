/*
 * Runs the new-game screen where the player picks a difficulty level. setup must run first: it
 * looks up the scene objects once, caches them in static fields and hides the canvas. activate
 * then sets the caption, enables only the buttons up to the unlocked level and shows the canvas. A
 * difficulty button starts a game with a zero-based level, while the return button or Escape goes
 * back to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetupNewGameCanvas : MonoBehaviour
{
	public static GameObject ui;
	
	private static Button[] difficultyLevelButtons;
	
	private static Text difficultyLevelCaptionText;
	
	public static void setup()
	{
		GameObject imageGameObject;
		SceneUtils.tryToFindMandatoryNamedObject(out imageGameObject, "Setup New Game Canvas Image");
		imageGameObject.SetActive(false);
		SceneUtils.tryToFindMandatoryNamedObject(out ui, "Setup New Game Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out difficultyLevelCaptionText, "Difficulty Level Caption Text");
		// The array is sized by difficultyLevelCount, and each button is found by its one-based
		// name, so index 0 is "Difficulty Level 1 Button".
		difficultyLevelButtons = new Button[CycleDeletionGame.difficultyLevelCount];
		for (var i = 0;  i < CycleDeletionGame.difficultyLevelCount;  i++)
		{
			SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out difficultyLevelButtons[i], "Difficulty Level " + (i + 1) + " Button");
		}
		ui.SetActive(false);
	}
	
	public static void activate()
	{
		difficultyLevelCaptionText.text = Translation.current.difficultyLevel();
		setAllowedDifficultyLevelsUpTo(PlayerProfile.unlockedDifficultyLevel);
		TopLevelLogic.setActiveCanvas(ui);
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			on_ReturnFromStartNewGameButton_Click();
		}
	}
	
	/// <summary>
	/// Buttons 0 through highestAllowedLevel become interactable and the rest do not; with a count
	/// of 4 and highestAllowedLevel 1, buttons 0 and 1 are enabled and 2 and 3 are disabled.
	/// highestAllowedLevel must stay below difficultyLevelCount, or the first loop indexes past the
	/// array.
	/// </summary>
	private static void setAllowedDifficultyLevelsUpTo(int highestAllowedLevel)
	{
		int levelIndex;
		for (levelIndex = 0;  levelIndex <= highestAllowedLevel;  levelIndex++)
			difficultyLevelButtons[levelIndex].interactable = true;
		for (levelIndex = highestAllowedLevel + 1;  levelIndex < CycleDeletionGame.difficultyLevelCount;  levelIndex++)
			difficultyLevelButtons[levelIndex].interactable = false;
	}
	
	/// <summary>
	/// level arrives one-based from the button. Values above the count are lowered to the count and
	/// then made zero-based; with a count of 3, level 5 becomes 3 and the game starts at level 2.
	/// </summary>
	public void on_DifficultyLevelButton_Click(int level)
	{
		if (level > CycleDeletionGame.difficultyLevelCount)
			level = CycleDeletionGame.difficultyLevelCount;
		CycleDeletionGame.startNewGameWithDifficultyLevel(level - 1);
	}
	
	public void on_ReturnFromStartNewGameButton_Click()
	{
		MainMenuCanvas.activate();
	}
}
