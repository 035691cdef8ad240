/// <summary>
/// Supplies the game's English interface text by overriding ITranslation members, each returning a
/// fixed string literal, except the two that take an index. The only state is static: a ready-made
/// instance in the public field translation, and the music video title table shared by all
/// instances, which videoName reads by position. musicTrackName maps track indices 0 to 16 through
/// a switch and falls back to an empty string. Several strings are fragments with leading or
/// trailing spaces or punctuation, or a {0} format placeholder, so callers must join or format them
/// for the text to read correctly.
/// </summary>
public class EnglishTranslation : ITranslation
{
    /// <summary>
    /// A ready-made instance created during static initialization of the class, before first use of
    /// the field. It is public, static and not readonly, so any code can replace it, and every
    /// reader then sees the replacement.
    /// </summary>
    public static EnglishTranslation translation = new EnglishTranslation();

    /// <summary>
    /// Video titles keyed only by position: videoName(i) returns entry i. There are 147 entries,
    /// two of them on one line, so valid indices run from 0 to 146, and that count matches the "147
    /// music videos" in gameShortDescription. Inserting or removing an entry shifts the index of
    /// every later title. The array is static, so all instances share it.
    /// </summary>
    static string[] musicVideoNames = new string[]
    {
        "Lisa Miskovsky - Coming On Strong",
        "Janar Dugalova - I see their tracks",
        "Bravve - Sudden Addiction",
        "Xue Zhi Qian - Ugly (song: Lirong Hao)",
        "Edward Maya Feat. Andrea & Costi - Universal Love",
        "Yin Yang - Just don't go away",
        "Katrine Lukins - Live tonight",
        "Giada - Soon enough",
        "Biting Elbows - The Stampede & Bad MotherFucker",
        "Al.Hy - All Only In The World",
        "Gaytana - Chemistry",
        "Gamper & Dadoni feat. Cozy - Far From Home",
        "YorGa feat. Brighi - Every drop",
        "Ilona - Time is very fragile",
        "Li Xiangxiang Sean Lee - So what",
        "Kyle Richardson - Painkiller",
        "Filous feat. James Hersey - How Hard I Try",
        "Alyona Vinnitskaya - What have you done to me",
        "Gusgus - Over",
        "Annsofi - I´m With You",
        "Markus Riva feat. Arthur Dennys - Too beautiful",
        "Sarah Brightman - Angel",
        "Noangels - Unravel me",
        "Severina & Učiteljice - Generale",
        "DJ Ella - Shine Like A Superstar",
        "Lavika & Kishe - Raindrops",
        "Slo - Shut Out Of Paradise",
        "Alan - One thousand bones",
        "Zlata feat. Soundstage - You and me",
        "XXANAXX - Garden", "Lillix - Back up girl",
        "Edurne - I am what I am", "Safari - Trying to sleep",
        "Vesna Pisarovic & Giuliano - Run away from me",
        "Lashyn - Estimates",
        "A.R.M.I.A - I am different",
        "KUOKO クオコ - Birds on the fire escape",
        "IKA - Choose",
        "ARID - Broken Dancer",
        "Sera Panico - Actress",
        "Varvara - Closer",
        "Aggeliki Iliadi - My complaints",
        "Sevara feat. Vyacheslav Butusov - Letters",
        "Zhou Weixian Jacky - Heart",
        "Montana - Club",
        "Madara Grēgere and Roberts Pētersons - Carousel",
        "Radio Killer - Headphones",
        "Artur Pirojkov and Vera Brejneva - Luna",
        "Erato - Now Go",
        "GARNiDELiA - Pride",
        "Nikita (band) - Inhale",
        "Sanaipei - King Of Love",
        "Stuck In The Sound - Let's Go",
        "Dj Nejtrino feat Nikita Malinin & El Ray - I love you",
        "Lofelive - We are young",
        "Chimène Badi - Who speaks of them",
        "The Maneken - Safe Connection",
        "Natasha Laska - I don't play",
        "Jónsi - Go Do",
        "Karl X Johan - Flames",
        "Yaroslava - The sky in hands",
        "Wagakki Band - Tengaku",
        "Nothing But Thieves - Graveyard Whistling",
        "Hot chocolate - Walls",
        "Basshunter ft. Aylar Lie - Northern Light",
        "Girls' Generation - Girls' Generation",
        "DJ Imanotik - White powder (Go Go Dance / Vika Konvisar)",
        "Margarita Smelyanskaya (Ri) - Maya of the stone jungle",
        "Lucky Soul - White Russian Doll",
        "Julie Zenatti - Where I come from",
        "The Wombats - Tokyo (Vampires & Wolves)",
        "Nikita (singer) - Dancing in the dark",
        "Blonde - Higher Ground (feat. Charli Taft)",
        "Lidia Fusaro - Bianca",
        "Fenech-Soler - Demons",
        "Desislava - Feel",
        "Sound Hackers feat. Chee-Lee - I will remember",
        "Happy Camper feat. Bouke Zoete - Born With A Bothered Mind",
        "Uffie - Difficult",
        "Elmira Kalimullina - Buddha",
        "Kitten - Chinatown",
        "Bag Raiders - Sunlight",
        "Karim - Forever",
        "Jenny Jonas ft. Elgit Doda - In heart",
        "Penguin Prison - Don't Fuck With My Money",
        "Friendly Fires - Hurting",
        "Phenomenal Handclap Band - The Right One",
        "Punks Jump Up feat Dave 1 - Mr Overtime",
        "Karol Ka - Selfie Colado",
        "Mr Little Jeans - Runaway",
        "Noa feat. 0TU1 - Fake Love",
        "Jinja Safari - Sunken House",
        "Eight and a Half - Go Ego",
        "The Shins - The Rifle's Spiral",
        "Modeselektor with Thom Yorke - This",
        "School of Seven Bells - Lafaye",
        "Babí Hainni - Hora H",
        "Miami Horror - Sometimes",
        "Half Moon Run - Call Me in the Afternoon",
        "The Temper Trap - Miracle",
        "Gabriella Cilmi - Symmetry",
        "Chew Lips - Hurricane",
        "AL.dance school",
        "NONONO - Hungry Eyes",
        "Chasing Grace - Trust",
        "Mt. Wolf - Hypolight",
        "Electric Guest - This Head I Hold",
        "Kirty - Run River Run",
        "The Sound Of Arrows - Nova",
        "Funeral Suits - We Only Attack Ourselves",
        "Dillon Francis (ft. T.E.E.D.) - Without You",
        "We Have Band - Someone",
        "Janna Friske - I was dreaming about you",
        "Florrie - Wanna Control Myself",
        "Alpines - No Other Lover",
        "Kasper Bjørke (feat. Tobias Buch) - Rush",
        "Ellie - Can't Love U More",
        "Emma Louise - Mirrors",
        "Say Lou Lou - Everything We Touch",
        "Michael Gray - Borderline",
        "Blood Orange - You're Not Good Enough",
        "CHVRCHES - Under The Tide",
        "Hiromi - Tequila sunrise",
        "Fitz & The Tantrums - Fools Gold",
        "Crystal Lake & Mirami - Holiday",
        "Gabrielle - More",
        "Brooke Fraser - Kings & Queens",
        "Aura Dione - Something From Nothing",
        "Nyusha - Tsunami",
        "George FitzGerald (Feat. Boxed In) - Full Circle",
        "Wanessa Camargo - Hair & Soul",
        "Andrea & Costi - Ungrateful",
        "Ashley Roberts - Yesterday",
        "Brice Conrad - Eternal",
        "Jessica Sutta - Candy",
        "ChinKong feat. Karina Koks - High up",
        "Tania BerQ - What they say",
        "Thomas Azier - Angelene",
        "Time and Glass - Name 505",
        "Chet Faker - Gold",
        "Iskui Abalyan - Geometry of Love",
        "Derrick Hoh - When I know that you love (Story Version)",
        "Blonde - Higher Ground (feat. Charli Taft)",
        "Jahkarta - Never Seen The Sun (feat. Jacob Luttrell)",
        "RUFUS - You Were Right",
        "Bukatara - Look",
        "Damian Nenow - Paths of Hate"
    };

    public override string englishLanguageName()
    {
        return "English";
    }

    /// <summary>
    /// Returns string.Empty rather than a name. For this class, englishLanguageName is the only
    /// source of a language name.
    /// </summary>
    public override string nativeLanguageName()
    {
        return string.Empty;
    }

    public override string loginToCloud()
    {
        return "Login to cloud";
    }

    public override string skipLogin()
    {
        return "Skip login";
    }

    public override string loginToCloudHelp()
    {
        return "This will allow to duplicate local data in Google+ service and play on any number of devices, easily remove and reinstall game without loosing progress and earned virtual credits. On game start the data with bigger progress is chosen. Officially supported for Android 4.0 and above.";
    }

    public override string skipLoginHelp()
    {
        // Ends with two CRLF pairs, so the text carries two trailing line breaks wherever it is
        // shown unchanged. Removing them changes the text's height and layout.
        return "Use only local data. Game progress and earned virtual credits are lost on game removal. Use this if for some reason you can't login to Google+ service.\r\n\r\n";
    }

    public override string synchronization()
    {
        return "SYNCHRONIZATION";
    }

    public override string connectingToCloud()
    {
        return "Connecting to cloud.";
    }

    public override string cloudProfileNotFound()
    {
        return "Cloud profile not found.";
    }

    public override string savingProfileAndGameToTheCloud()
    {
        return "Saving profile and game to the cloud.";
    }

    public override string failedToLoadCloudProfile()
    {
        return "Failed to load cloud profile.";
    }

    public override string failedToLoadCloudSaveGame()
    {
        return "Failed to load cloud save game.";
    }

    public override string checkingCloudProfile()
    {
        return "Checking cloud profile.";
    }

    public override string applyingCloudProfile()
    {
        return "Applying cloud profile.";
    }

    public override string localAndCloudProfileHaveEqualTimeStamp()
    {
        return "Local and cloud profile have equal time stamp.";
    }

    public override string loadingCloudSaveGame()
    {
        return "Loading cloud save game.";
    }

    public override string youShouldUpdateTheProgram()
    {
        return "You should update the program.";
    }

    public override string cloudProfileHasNewerVersion()
    {
        // Repeats the sentence from youShouldUpdateTheProgram as literal text instead of calling
        // that method. Editing one of them does not change the other. cloudSaveGameHasNewerVersion
        // repeats the same sentence the same way.
        return "Cloud profile has newer version, then supported by this program. You should update the program.";
    }

    public override string cloudSaveGameHasNewerVersion()
    {
        return "Cloud save game has newer version, then supported by this program. You should update the program.";
    }

    public override string cloudProfileCorruptedOverwriting()
    {
        return "Cloud profile is corrupted, overwriting.";
    }

    public override string cloudSaveGameCorruptedOverwriting()
    {
        return "Cloud save game is corrupted, overwriting.";
    }

    public override string savingLocalDataToCloud()
    {
        return "Saving local data to the cloud.";
    }

    public override string errorDuringCloudDataLoading()
    {
        return "Error during cloud data loading.";
    }

    public override string errorDuringCloudDataSaving()
    {
        return "Error during cloud data saving.";
    }

    public override string synchronizationSuccessful()
    {
        return "Synchronization successful.";
    }

    public override string profileAndSaveGameSavedToCloud()
    {
        return "Profile and save game are saved to the cloud.";
    }

    public override string errorSavingProfileAndSaveGameToCloud()
    {
        return "Error saving profile and save game to the cloud.";
    }

    public override string saveGameProgressToCloudByRedButton()
    {
        return "Save game progress to cloud by red button.";
    }

    public override string dontDeactivateProgramDuringCloudUpload()
    {
        // The backslashes escape the double quotes, so the displayed text contains "Upload to
        // cloud" in quotation marks. The quoted label is plain literal text and is not read from
        // any other member.
        return "Don't deactivate program then you see blinking \"Upload to cloud\" indicator, because it may disrupt data uploading, and you will need to reupload the data later.";
    }

    public override string failedToSaveDataToCloudCaption()
    {
        return "Failed to save data to the cloud.";
    }

    public override string failedToSaveDataToCloudText()
    {
        return "Failed to save data to the cloud. You may retry to save data or ignore the failure and keep data locally on this device. However, it's recommended to submit updated data from this device as soon as possible to avoid data conflicts in future.";
    }

    public override string retry()
    {
        return "Retry";
    }

    public override string ignore()
    {
        return "Ignore";
    }

    public override string colorTubes()
    {
        return "COLOR TUBES";
    }

    public override string bestScore()
    {
        return "Best score";
    }

    public override string newGame()
    {
        return "New game";
    }

    public override string continueSavedGame()
    {
        return "Continue game";
    }

    public override string advertising()
    {
        return "ADVERTISING";
    }

    public override string options()
    {
        return "Options";
    }

    public override string deleteSaveGameCaption()
    {
        return "Delete saved game?";
    }

    public override string version()
    {
        // Ends with a space, so appending a value produces a spaced phrase. For example, "version
        // " plus "2" gives "version 2". Dropping the space would join the word and the number.
        return "version ";
    }

    public override string levels()
    {
        // Starts with a space so it can follow a count directly: 49 joined with " levels" gives
        // "49 levels". Without the space, the result would read "49levels".
        return " levels";
    }

    public override string forGameRating()
    {
        return "for game rating";
    }

    public override string deleteSaveGameText()
    {
        return "There is a saved game exists. If you prefer to start new game then the saved game will be deleted. Are you sure you want to delete saved game?";
    }

    public override string purchases()
    {
        return "PURCHASES";
    }

    public override string removeInGameVideoAds()
    {
        return "Remove in-game video ads";
    }

    public override string removeInGameStaticAds()
    {
        return "Remove in-game static ads";
    }

    public override string removeBanner()
    {
        return "Remove banner";
    }

    public override string removeMenuBanner()
    {
        return "Remove menu banner";
    }

    public override string removeIngameBanner()
    {
        return "Remove in-game banner";
    }

    public override string netUnbind()
    {
        return "Removing all four features unbinds the game from internet. Advertisements, however, can be viewed from main menu.";
    }

    public override string unlockNextStage()
    {
        return "Unlock next stage";
    }

    public override string unlockAllLevelsAndGallery()
    {
        return "Unlock all levels and gallery";
    }

    public override string addPointsToMusicUnlock()
    {
        // The amount 1000000 is part of the literal text and is not computed from any value here.
        // If the number of points granted changes, this string must be edited by hand to match.
        return "Add 1000000 points to music unlock";
    }

    public override string pointsLeftForFullMusicUnlock()
    {
        // Starts in lower case with no leading space, so it reads as the tail of a phrase. Any
        // number and separating space must come from whatever is placed in front of it, for
        // example "250000 " plus this text.
        return "points left for full music unlock.";
    }

    public override string musicIsFullyUnlocked()
    {
        return "Music is fully unlocked.";
    }

    public override string areYouSure()
    {
        // Starts with a period and a space so it can be appended to a caption that has no final
        // punctuation. For example, "Unlock next stage" plus this text gives "Unlock next stage.
        // Are you sure?"
        return ". Are you sure?";
    }

    public override string shuffle()
    {
        return "Shuffle";
    }

    public override string unlocked()
    {
        return "Unlocked";
    }

    public override string musicTrackName(int trackIndex)
    {
        // Maps the indices 0 to 16 to seventeen fixed titles. Any other value, including negative
        // numbers and 17 or above, takes the default branch and returns an empty string instead of
        // throwing. For example, trackIndex 3 gives "Sea breeze" and 17 gives "". The seventeen
        // cases match the "17 music tracks" in gameShortDescription.
        switch (trackIndex)
        {
            case 0:
                return "Winds";
            case 1:
                return "Labirinth";
            case 2:
                return "Explorer";
            case 3:
                return "Sea breeze";
            case 4:
                return "Above the clouds";
            case 5:
                return "Sunny";
            case 6:
                return "Rainy melody";
            case 7:
                return "Savanna";
            case 8:
                return "Winter evening";
            case 9:
                return "Flight";
            case 10:
                return "The last train";
            case 11:
                return "Night Hong Kong";
            case 12:
                return "Starry sky";
            case 13:
                return "Cats on the rooth";
            case 14:
                return "Spring icicles";
            case 15:
                return "Ocean fury";
            case 16:
                return "Urban anthill";
            default:
                return string.Empty;
        }
    }

    public override string gallery()
    {
        return "GALLERY";
    }

    /// <summary>
    /// A single letter rather than a word, unlike the other labels here. It carries no number or
    /// spacing of its own.
    /// </summary>
    public override string levelLetter()
    {
        return "L";
    }

    public override string tubes()
    {
        return "tubes";
    }

    public override string score()
    {
        return "Score";
    }

    public override string turn()
    {
        return "Turn";
    }

    public override string newBestTurn()
    {
        return "New best turn";
    }

    public override string gameSaved()
    {
        return "GAME SAVED";
    }

    public override string resumeGame()
    {
        return "Resume game";
    }

    public override string toMainMenu()
    {
        return "To main menu";
    }

    public override string difficultyLevel()
    {
        return "DIFFICULTY LEVEL";
    }

    public override string helpCaption()
    {
        return "ABOUT THE GAME";
    }

    public override string helpText()
    {
        // The CRLF pair in the middle separates the rules paragraph from the feedback paragraph.
        // The closing ":-)." is part of the literal text.
        return "Create closed tube systems to delete them. Match tube end colors. The bigger closed system the more points is given. With difficulty level growth the tube variation is increased, as well as points awarded for tubes deletion. Unlock higher difficulty levels and music tracks. Double tap to rotate tube clockwise.\r\n\r\nIf you have found an error in the game or translation, please let me know. If you like this game, don't forget to rate it in app store :-).";
    }

    public override string shareWithFriends()
    {
        return "SHARE WITH FRIENDS";
    }

    public override string forSocialNetworkPublication()
    {
        return "for social network publication";
    }

    public override string fullGameTitle()
    {
        return "Color Tubes by Lorneren";
    }

    public override string gameShortDescription()
    {
        // The counts 49, 17 and 147 are literal text and are not derived from the code. The 17
        // agrees with the cases 0 to 16 in musicTrackName, and the 147 agrees with the length of
        // musicVideoNames. Adding a track or a video needs a matching edit here and in
        // gameMinimalDescription.
        return "Musical puzzle. 49 levels, 17 music tracks and 147 music videos!";
    }

    public override string gameMinimalDescription()
    {
        // The 147 here is a separate literal from the one in gameShortDescription. Both must be
        // changed together to stay consistent with the title table.
        return "Musical puzzle, 147 music videos!";
    }
    
    public override string failedToLoginToFacebook()
    {
        return "Failed to login to Facebook";
    }

    public override string facebookShareError()
    {
        return "Facebook publication error";
    }

    public override string facebookShareCancelled()
    {
        return "Facebook publication cancelled";
    }

    public override string facebookShareSuccess()
    {
        return "Facebook publication success";
    }

    public override string failedToRequestTwitterToken()
    {
        return "Failed to request Twitter token";
    }

    public override string failedToAccessTwitterToken()
    {
        return "Failed to access Twitter token";
    }

    public override string tweetSuccessfullyPosted()
    {
        return "Tweet successfully published";
    }

    public override string failedToPostTweet()
    {
        return "Failed to publish tweet";
    }

    public override string inputTwitterPIN()
    {
        return "Input Twitter PIN";
    }

    public override string submit()
    {
        return "Submit";
    }

    public override string cancel()
    {
        return "Cancel";
    }

    public override string levelCompleted()
    {
        // Contains a {0} placeholder for composite formatting. For example, string.Format with the
        // value 5 gives "LEVEL 5 COMPLETED". Any literal brace added to this text would have to be
        // doubled, or string.Format would throw a FormatException.
        return "LEVEL {0} COMPLETED";
    }

    public override string availableMusicVideos()
    {
        return "Available music videos";
    }

    public override string rateGame()
    {
        return "Rate";
    }

    public override string continueGame()
    {
        return "Continue";
    }

    public override string advertisementProblem()
    {
        return "ADVERTISEMENT PROBLEM";
    }

    public override string networkError()
    {
        // Ends with three CRLF pairs, which add three trailing line breaks to the message as
        // shown. The escaped quotes put the word "Refresh" in quotation marks inside the text.
        return "Network problem have occured while connecting to the advertisement account. Try to restore network connection and tap \"Refresh\" button.\r\n\r\n\r\n";
    }

    public override string possibleAccountError()
    {
        // Names the same "Refresh" button as networkError, using its own separate literal. If the
        // button label changes, both strings have to be edited.
        return "Some problem have occured while connecting to the advertisement account. In case of internet problem, try to restore connection and tap \"Refresh\" button. Also it's possible that either the account is no longer valid or the game advertisement system is outdated and no longer supported, and you need to check for the game update.";
    }

    public override string gameAndProfileSavedLocally()
    {
        return "Your game and profile has been saved locally.";
    }

    public override string videoAdvertisement()
    {
        return "VIDEO ADVERTISEMENT";
    }

    public override string reward()
    {
        return "Reward";
    }

    public override string areYouReadyToWatchVideoAdvertisement()
    {
        return "Are you ready to watch video advertisement?";
    }

    public override string gameOver()
    {
        return "GAME OVER";
    }

    public override string finalLevel()
    {
        return "Final level";
    }

    public override string finalScore()
    {
        return "Final score";
    }

    public override string repeatGame()
    {
        return "Repeat game";
    }

    public override string yes()
    {
        return "Yes";
    }

    public override string no()
    {
        return "No";
    }

    public override string bonusToMusicUnlockForWatchingSponsorVideo()
    {
        // A lower-case fragment with no leading space or number, so it reads as the second half of
        // a sentence. Any amount placed before it must bring its own separating space.
        return "bonus to unlock music for watching sponsor video";
    }

    public override string forWatchingSponsorVideo()
    {
        return "for watching sponsor video";
    }

    public override string forAdvertisementWatching()
    {
        return "for advertisement watching";
    }

    public override string bonus()
    {
        // Lower case like the other reward fragments, so it can sit in the middle of a composed
        // phrase without changing its capital letters.
        return "bonus";
    }

    public override string loading()
    {
        return "Loading";
    }

    public override string contentWarning()
    {
        return "CONTENT WARNING: Sexual innuendo";
    }

    public override string buy()
    {
        return "Buy";
    }

    public override string tapjoyDelayNote()
    {
        return "Tapjoy credits may arrive after some delay.";
    }

    public override string purchaseError()
    {
        return "Purchase error";
    }

    public override string insufficientFunds()
    {
        return "Insufficient funds";
    }

    public override string videoGallery()
    {
        return "VIDEO GALLERY";
    }

    public override string musicVideoUnlocked()
    {
        return "Music video unlocked";
    }

    public override string videoName(int i)
    {
        // Reads musicVideoNames by position with no range check. An index outside 0 to 146 throws
        // IndexOutOfRangeException, unlike musicTrackName, which returns an empty string for
        // unknown indices.
        return musicVideoNames[i];
    }

    public override string videoGalleryMainMenu()
    {
        // Returns the same upper-case text as videoGallery, but as a separate override, so the
        // main-menu label can be changed on its own. The pause-menu variant below uses mixed case
        // instead.
        return "VIDEO GALLERY";
    }

    public override string videoGalleryPauseMenu()
    {
        return "Video gallery";
    }
}
