public static class GameLogic {
	// The number of levels shown on the main menu: the difficulty levels of the game.
	public const int levelsCount = CycleDeletionGame.difficultyLevelCount;
}
