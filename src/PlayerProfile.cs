/*
 * Keeps the player's progress as static state and moves it to and from a byte buffer: credits,
 * scores, play time, ad-disable flags, unlocked level, achievement bits, reward dates and
 * counters, and a Twitter token. createProfileSaveData writes every field in a fixed order,
 * appends three checksum values, runs the XorCypher over the bytes and keeps the result in
 * profileSaveData. The local and Google Play cloud save methods then send that buffer. Loading
 * reads the file, runs the same cypher, verifies the checksum, and tryToApplyProfileLoadedData
 * reads the fields back in the same order, with version checks for older layouts.
 * compareNewPlayerProfileDataWithCurrent reads a cloud copy without applying it, to choose between
 * local and cloud. initCypher has to run before any save or load.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GooglePlayGames.BasicApi.SavedGame;

public delegate void SaveToCloudResultDelegate(bool success);

public class PlayerProfile
{
    /// <summary>
    /// Written first in every save. A load rejects a higher number, and fields added later are read
    /// only when the stored number reaches the version tested for them below.
    /// </summary>
    const int globalProfileVersion = 7;
    /// <summary>
    /// Scores are clamped to this value so that casting a clamped score to long stays non-negative.
    /// </summary>
    public const ulong maxScore = long.MaxValue;
    /// <summary>
    /// These are bits of adsDisabledBitFlagSet. allLevelsAndGalleryUnlockedBit has the same value,
    /// 0x10, as ingameGalleryHiddenBit, which is the constant the unlock code tests and sets.
    /// </summary>
    const byte inGameVideoAdsDisabledBit = 0x01;
    const byte inGameStaticAdsDisabledBit = 0x02;
    const byte menuBannerAdsDisabledBit = 0x04;
    const byte ingameBannerAdsDisabledBit = 0x08;
    const byte allLevelsAndGalleryUnlockedBit = 0x10;
    public const int publicationRewardPeriodDays = 7;
    public const int publicationRewardAmountCredits = 1000;
    public const int rateRewardAmountCredits = 1000;
    /// <summary>
    /// These are bits of the single settings byte saved after the music volume; they share no
    /// storage with adsDisabledBitFlagSet even where the values match.
    /// </summary>
    const int musicShuffleBit = 0x01;
    const int musicOnBit = 0x02;
    const int rewardedRateButtonPressedBit = 0x08;
    const int ingameGalleryHiddenBit = 0x10;
    public const string applicationStoreUrl = "http://play.google.com/store/apps/details?id=com.Lorneren.ColorTubes";

    const string googlePlay_leaderboard_total_score = "LEADERBOARD_TOTAL_SCORE_ID";
    const string googlePlay_leaderboard_best_score = "LEADERBOARD_BEST_SCORE_ID";
    const string googlePlay_leaderboard_best_turn = "LEADERBOARD_BEST_TURN_ID";
    public const string profileFileName = "ColorTubesPlayerProfile";

    /// <summary>
    /// Totals of finished games. curGameScore and curGamePlayTime hold the running game until
    /// updatePlayTimeAndScoreAfterGameOver folds them in.
    /// </summary>
    public static ulong prevGamesPlayTotalScore;
    public static ulong prevGamesMusicTotalScore;
    public static ulong curGameScore;
    public static ulong bestGameScore;
    public static ulong bestTurnScore;
    public static byte unlockedDifficultyLevel;
    public static ulong prevGamesTotalPlayTime;
    public static ulong curGamePlayTime;
    public static ulong totalCreditsEarned;
    public static ulong curCreditsCount;
    /// <summary>
    /// Private, so changes go through the set methods; enableAllAds clears it entirely.
    /// </summary>
    static byte adsDisabledBitFlagSet;
    /// <summary>
    /// An all-zero Date means never rewarded, which makes the publication available at once.
    /// </summary>
    public static Date rewardedFacebookPublicationDate;
    public static Date rewardedTwitterPublicationDate;
    public static Twitter.AccessTokenResponse twitterAccessTokenResponse;
    /// <summary>
    /// While this is false, the leaderboard and achievement methods return without doing anything.
    /// </summary>
    public static bool loginToCloudSuccessful;
    public static bool rewardedRateButtonPressed;
    public static bool ingameGalleryHidden;
    /// <summary>
    /// Bit i marks achievement i as already submitted. The setSubmitted methods set bits, and the
    /// find methods look for the first clear one.
    /// </summary>
    static ulong achievementsLevelsBitFlags;
    static ulong achievementsMusicBitFlags;
    /// <summary>
    /// Per-day limits: 20 for each static-ad counter, 1 for each more-apps counter and 10 for each
    /// network counter. These are structs, so the save and restore helpers take them by ref to
    /// reach the static fields themselves.
    /// </summary>
    public static RewardedAdsCounter staticAdRewardedAdsCounter1 = new RewardedAdsCounter(20);
    public static RewardedAdsCounter staticAdRewardedAdsCounter2 = new RewardedAdsCounter(20);
    public static RewardedAdsCounter staticAdRewardedAdsCounter3 = new RewardedAdsCounter(20);
    public static RewardedAdsCounter moreAppsRewardedAdsCounter1 = new RewardedAdsCounter(1);
    public static RewardedAdsCounter moreAppsRewardedAdsCounter2 = new RewardedAdsCounter(1);
    public static RewardedAdsCounter moreAppsRewardedAdsCounter3 = new RewardedAdsCounter(1);
    public static RewardedAdsCounter vungleRewardedAdsCounter = new RewardedAdsCounter(10);
    public static RewardedAdsCounter appLovinRewardedAdsCounter = new RewardedAdsCounter(10);
    public static RewardedAdsCounter adColonyRewardedAdsCounter = new RewardedAdsCounter(10);
    public static RewardedAdsCounter unityAdsRewardedAdsCounter = new RewardedAdsCounter(10);


    public static XorCypher xorCypher;
    /// <summary>
    /// Stored so the asynchronous cloud callbacks can report back. A second save call made before
    /// the first finishes replaces it.
    /// </summary>
    static SaveToCloudResultDelegate saveToCloudResultDelegate;
    /// <summary>
    /// The encrypted buffer built by createProfileSaveData; it is null until then and after
    /// clearProfileSaveData.
    /// </summary>
    static byte[] profileSaveData;
    static Action<bool> rp;
    static Action<bool> rq;
    static Action<bool> rr;

    public static bool hasProfileSaveData()
    {
        return profileSaveData != null;
    }

    public static void clearProfileSaveData()
    {
        profileSaveData = null;
    }

    /// <summary>
    /// totalCreditsEarned only grows here and is the first tiebreaker in
    /// compareNewPlayerProfileDataWithCurrent; curCreditsCount is the balance compared after it.
    /// </summary>
    public static void addEarnedCredits(ulong amount)
    {
        totalCreditsEarned += amount;
        curCreditsCount += amount;
    }

    public static bool isInGameVideoAdsDisabled()
    {
        return (adsDisabledBitFlagSet & PlayerProfile.inGameVideoAdsDisabledBit) != 0;
    }

    public static bool isInGameStaticAdsDisabled()
    {
        return (adsDisabledBitFlagSet & PlayerProfile.inGameStaticAdsDisabledBit) != 0;
    }

    public static bool isMenuBannerAdsDisabled()
    {
        return (adsDisabledBitFlagSet & PlayerProfile.menuBannerAdsDisabledBit) != 0;
    }

    public static bool isInGameBannerAdsDisabled()
    {
        return (adsDisabledBitFlagSet & PlayerProfile.ingameBannerAdsDisabledBit) != 0;
    }

    public static bool isInGameInterstitialAdsDisabled()
    {
        // True only when both the video bit and the static bit are set; flags of 0x01 alone give
        // false.
        return (adsDisabledBitFlagSet & (PlayerProfile.inGameVideoAdsDisabledBit | PlayerProfile.inGameStaticAdsDisabledBit)) == (PlayerProfile.inGameVideoAdsDisabledBit | PlayerProfile.inGameStaticAdsDisabledBit);
    }

    public static bool isAllAdsDisabled()
    {
        // Needs all four ad bits (mask 0x0F); the 0x10 unlock bit plays no part.
        return (adsDisabledBitFlagSet & (PlayerProfile.inGameVideoAdsDisabledBit | PlayerProfile.inGameStaticAdsDisabledBit | PlayerProfile.menuBannerAdsDisabledBit | PlayerProfile.ingameBannerAdsDisabledBit))
                    == (PlayerProfile.inGameVideoAdsDisabledBit | PlayerProfile.inGameStaticAdsDisabledBit | PlayerProfile.menuBannerAdsDisabledBit | PlayerProfile.ingameBannerAdsDisabledBit);
    }

    public static bool isAllLevelsAndGalleryUnlocked()
    {
        // Tests bit 0x10 in the ads flag byte, which is the bit setAllLevelsAndGalleryUnlocked
        // sets.
        return (adsDisabledBitFlagSet & ingameGalleryHiddenBit) != 0;
    }

    public static bool isNeedToShowRewardedRateThisApp()
    {
        // Shown until the reward is claimed, and only from level 4 on.
        return !rewardedRateButtonPressed && unlockedDifficultyLevel >= 4;
    }

    public static void setInGameVideoAdsDisabled()
    {
        adsDisabledBitFlagSet |= inGameVideoAdsDisabledBit;
    }

    public static void setInGameStaticAdsDisabled()
    {
        adsDisabledBitFlagSet |= inGameStaticAdsDisabledBit;
    }

    public static void setMenuBannerAdsDisabled()
    {
        adsDisabledBitFlagSet |= menuBannerAdsDisabledBit;
    }

    public static void setIngameBannerAdsDisabled()
    {
        adsDisabledBitFlagSet |= ingameBannerAdsDisabledBit;
    }

    public static void setRewardedRateButtonPresedAndAddReward()
    {
        rewardedRateButtonPressed = true;
        TopLevelLogic.addRewardCreditsCommonAndShowNotification(rateRewardAmountCredits, Translation.current.forGameRating(), false);
    }

    /// <summary>
    /// Rounds the level up to the next multiple of 7: level 0 gives 7, level 10 gives 14 and level
    /// 14 gives 21. From level 42 on the result is 49, which is above 48, so 0 signals that no
    /// stage remains.
    /// </summary>
    public static int getNextStageLevel()
    {
        int res = 7 * (1 + unlockedDifficultyLevel / 7);
        int maxIndex = 48;
        return res > maxIndex ? 0 : res;
    }

    public static void unlockNextStage()
    {
        // Zero means the last stage is already reached, so the level is left unchanged.
        int newLevel = getNextStageLevel();
        if (newLevel == 0)
        {
            return;
        }
        unlockedDifficultyLevel = (byte)newLevel;
    }

    public static void setAllLevelsAndGalleryUnlocked()
    {
        adsDisabledBitFlagSet |= ingameGalleryHiddenBit;
        // 48 is the same cap that getNextStageLevel uses.
        unlockedDifficultyLevel = 48;
    }

    public static void enableAllAds()
    {
        // Also clears the 0x10 unlock bit, so isAllLevelsAndGalleryUnlocked turns false while
        // unlockedDifficultyLevel keeps its value.
        adsDisabledBitFlagSet = 0;
    }

    public static ulong getPlayTotalScore()
    {
        // The sum is clamped to maxScore: a previous total of maxScore plus a current score of 5
        // comes back as maxScore.
        ulong res = prevGamesPlayTotalScore + curGameScore;
        if (res > maxScore)
        {
            res = maxScore;
        }
        return res;
    }

    public static ulong getMusicTotalScore()
    {
        ulong res = prevGamesMusicTotalScore + curGameScore;
        if (res > maxScore)
        {
            res = maxScore;
        }
        return res;
    }

    public static void addValueToPrevGamesMusicTotalScore(uint val)
    {
        prevGamesMusicTotalScore += val;
        if (prevGamesMusicTotalScore > maxScore)
        {
            prevGamesMusicTotalScore = maxScore;
        }
    }

    public static void checkGiftizMissionAndNotifyIfRequired(int newLevel)
    {
        // Only reaching level 1 reports the mission; any other level returns early.
        if (newLevel != 1)
        {
            return;
        }
        GiftizBinding.missionComplete();
    }

    public static void initCypher()
    {
        // Must run before createProfileSaveData or loadAndApplyLocalPlayerProfile, because both
        // use xorCypher.
        xorCypher = new XorCypher();
        xorCypher.initDeviceIdDependentCypher("PROFILE_CYPHER_KEY");
    }

    public static void createProfileSaveData()
    {
        // The field order here is the layout that tryToApplyProfileLoadedData and
        // compareNewPlayerProfileDataWithCurrent read back. An added field needs a matching read,
        // with a version check, in both of them and a higher globalProfileVersion.
        DataMemoryStream saveData = new DataMemoryStream();
        saveData.initForWrite();
        saveData.add((uint)globalProfileVersion);
        // This hash is present in every save of version 3 or later, but readers compare it only
        // when the version is above 4.
        saveData.add(PersistentPathDataUtils.getDeviceIdHash()); // v5
        saveData.add(totalCreditsEarned);
        saveData.add(curCreditsCount);
        saveData.add(adsDisabledBitFlagSet);
        saveData.add(prevGamesPlayTotalScore);
        saveData.add(prevGamesMusicTotalScore);
        saveData.add(curGameScore);
        saveData.add(bestGameScore);
        saveData.add(unlockedDifficultyLevel);
        saveData.add(prevGamesTotalPlayTime);
        saveData.add(curGamePlayTime);
        saveData.add(achievementsLevelsBitFlags);
        saveData.add(achievementsMusicBitFlags);
        saveData.add(bestTurnScore);
        // A volume from 0 to 1 maps to 0 to int.MaxValue, so 0.5 is stored as about 1073741823;
        // loading divides by int.MaxValue again.
        uint musicVolumeInt = (uint)(SoundAndMusicControl.musicVolume * (double)int.MaxValue);
        saveData.add(musicVolumeInt);
        byte bitValue;
        // Packs four booleans into one byte: shuffle on, music on and gallery hidden give 0x01 |
        // 0x02 | 0x10 = 0x13.
        if (SoundAndMusicControl.shuffleTracks)
        {
            bitValue = musicShuffleBit;
        }
        else
        {
            bitValue = 0;
        }
        if (SoundAndMusicControl.musicOn)
        {
            bitValue |= musicOnBit;
        }
        if (rewardedRateButtonPressed)
        {
            bitValue |= rewardedRateButtonPressedBit;
        }
        if (ingameGalleryHidden)
        {
            bitValue |= ingameGalleryHiddenBit;
        }
        saveData.add(bitValue);

        //--
        ulong lowPart = 0;
        ulong highPart = 0;
        {
            // Each bit records whether a track is anything other than Disabled. Tracks 0 to 63 go
            // to lowPart and tracks 64 to 127 go to highPart. Past that the bit has shifted out to
            // zero, so later tracks are not recorded.
            MusicTrackState[] states = SoundAndMusicControl.musicTrackState;
            int trackCount = states.Length;
            int safeLenForLow = trackCount < 64 ? trackCount : 64;
            int i;
            ulong bit = 1;
            for (i = 0; i < safeLenForLow; ++i, bit <<= 1)
            {
                if (states[i] != MusicTrackState.Disabled)
                {
                    lowPart |= bit;
                }
            }
            for (i = 64, bit = 1; i < trackCount; ++i, bit <<= 1)
            {
                if (states[i] != MusicTrackState.Disabled)
                {
                    highPart |= bit;
                }
            }
        }
        saveData.add(lowPart);
        saveData.add(highPart);
        // Stored by English name, which loading passes to
        // Translation.setLanguageOrEnglishIfFailed.
        saveData.add(Translation.current.englishLanguageName());
        //-- since v4
        addRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter1);
        // The seven counters starting above this line exist in saves of version 4 and up, and
        // loading reads them only for those versions.
        addRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter2);
        addRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter3);
        addRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter1);
        addRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter2);
        addRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter3);
        addRewadedAdsCounter(saveData, ref vungleRewardedAdsCounter);
        //-- since v6
        addRewadedAdsCounter(saveData, ref appLovinRewardedAdsCounter);
        // The counters, dates and Twitter fields from here on are read only for version 6 and up.
        addRewadedAdsCounter(saveData, ref adColonyRewardedAdsCounter);
        addRewadedAdsCounter(saveData, ref unityAdsRewardedAdsCounter);
        addDate(saveData, ref rewardedFacebookPublicationDate);
        addDate(saveData, ref rewardedTwitterPublicationDate);
        // Four empty strings keep the layout fixed when no token is held, so the reader always
        // finds four strings.
        if (twitterAccessTokenResponse != null)
        {
            saveData.add(twitterAccessTokenResponse.UserId);
            saveData.add(twitterAccessTokenResponse.ScreenName);
            saveData.add(twitterAccessTokenResponse.Token);
            saveData.add(twitterAccessTokenResponse.TokenSecret);
        }
        else
        {
            string emptyString = string.Empty;
            saveData.add(emptyString);
            saveData.add(emptyString);
            saveData.add(emptyString);
            saveData.add(emptyString);
        }

        // add check sums
        ByteSequenceCheckSum checkSum = new ByteSequenceCheckSum();
        // The checksum covers every byte written so far; its three values are appended after it
        // and are not covered. The cypher then runs over the whole list, checksum included, so
        // loading must undo the cypher before checking.
        checkSum.addBytes(saveData.byteList, 0, (uint)saveData.byteList.Count);
        saveData.add(checkSum.s);
        saveData.add(checkSum.s3);
        saveData.add(checkSum.s5);

        // apply cypher
        xorCypher.applyToByteList(saveData.byteList);

        // store as buffer
        profileSaveData = saveData.byteList.ToArray();
    }

    /// <summary>
    /// Writes year, month, day and count in the order restoreRewadedAdsCounter reads them.
    /// </summary>
    static void addRewadedAdsCounter(DataMemoryStream saveData, ref RewardedAdsCounter rewardedAdsCounter)
    {
        saveData.add(rewardedAdsCounter.lastRewardedAdDate.year);
        saveData.add(rewardedAdsCounter.lastRewardedAdDate.month);
        saveData.add(rewardedAdsCounter.lastRewardedAdDate.day);
        saveData.add(rewardedAdsCounter.rewardedAdCountForLastDate);
    }

    /// <summary>
    /// Reads into the caller's struct through ref so the static counter field itself changes.
    /// allowedRewardedAdPerDay is not saved and keeps its constructor value.
    /// </summary>
    static void restoreRewadedAdsCounter(DataMemoryStream saveData, ref RewardedAdsCounter rewardedAdsCounter)
    {
        saveData.read(out rewardedAdsCounter.lastRewardedAdDate.year);
        saveData.read(out rewardedAdsCounter.lastRewardedAdDate.month);
        saveData.read(out rewardedAdsCounter.lastRewardedAdDate.day);
        saveData.read(out rewardedAdsCounter.rewardedAdCountForLastDate);
    }

    /// <summary>
    /// Uses the same year, month, day layout as the counter dates, and restoreDate reads it back.
    /// </summary>
    static void addDate(DataMemoryStream saveData, ref Date date)
    {
        saveData.add(date.year);
        saveData.add(date.month);
        saveData.add(date.day);
    }

    static void restoreDate(DataMemoryStream saveData, ref Date date)
    {
        saveData.read(out date.year);
        saveData.read(out date.month);
        saveData.read(out date.day);
    }

    /// <summary>
    /// Returns false without changing anything in two cases: the version is newer than
    /// globalProfileVersion, or checkDeviceId is set and a save of version 5 or later carries
    /// another device's hash. For versions below 3, the credits and ad flags keep their in-memory
    /// values.
    /// </summary>
    public static bool tryToApplyProfileLoadedData(DataMemoryStream saveData, bool checkDeviceId)
    {
        uint version;
        saveData.read(out version);
        if (version > globalProfileVersion)
        {
            return false;
        }
        if (version >= 3)
        {
            ulong deviceIdHash;
            saveData.read(out deviceIdHash);
            // Versions 3 and 4 carry the hash, but it is not compared.
            if (checkDeviceId && version > 4 && deviceIdHash != PersistentPathDataUtils.getDeviceIdHash())
            {
                return false;
            }
            saveData.read(out totalCreditsEarned);
            saveData.read(out curCreditsCount);
            saveData.read(out adsDisabledBitFlagSet);
            if (isAllLevelsAndGalleryUnlocked())
            {
                unlockedDifficultyLevel = 48;
            }
        }
        saveData.read(out prevGamesPlayTotalScore);
        // Before version 7 only one total existed, so the music total starts equal to the play
        // total.
        if (version < 7)
        {
            prevGamesMusicTotalScore = prevGamesPlayTotalScore;
        }
        else
        {
            saveData.read(out prevGamesMusicTotalScore);
        }
        saveData.read(out curGameScore);
        saveData.read(out bestGameScore);
        saveData.read(out unlockedDifficultyLevel);
        saveData.read(out prevGamesTotalPlayTime);
        saveData.read(out curGamePlayTime);
        // For saves older than version 7, the achievement bits and best turn score start at zero.
        if (version < 7)
        {
            achievementsLevelsBitFlags = 0;
            achievementsMusicBitFlags = 0;
            bestTurnScore = 0;
        }
        else
        {
            saveData.read(out achievementsLevelsBitFlags);
            saveData.read(out achievementsMusicBitFlags);
            saveData.read(out bestTurnScore);
        }

        // Clamped so that later casts to long stay non-negative.
        if (prevGamesPlayTotalScore > PlayerProfile.maxScore)
        {
            prevGamesPlayTotalScore = PlayerProfile.maxScore;
        }
        if (prevGamesMusicTotalScore > PlayerProfile.maxScore)
        {
            prevGamesMusicTotalScore = PlayerProfile.maxScore;
        }
        if (curGameScore > PlayerProfile.maxScore)
        {
            curGameScore = PlayerProfile.maxScore;
        }
        if (bestGameScore > PlayerProfile.maxScore)
        {
            bestGameScore = PlayerProfile.maxScore;
        }
        // Versions 0 and 1 stored play time in a unit 1000 times coarser, so 90 becomes 90000.
        if (version < 2)
        {
            prevGamesTotalPlayTime *= 1000;
            curGamePlayTime *= 1000;
        }

        //--
        uint musicVolumeInt;
        saveData.read(out musicVolumeInt);
        // Reverses the scaling used on save: int.MaxValue gives 1.0.
        SoundAndMusicControl.musicVolume = (float)(musicVolumeInt / (double)int.MaxValue);
        //--
        byte bitValue;
        saveData.read(out bitValue);
        SoundAndMusicControl.shuffleTracks = ((bitValue & musicShuffleBit) != 0);
        SoundAndMusicControl.musicOn = ((bitValue & musicOnBit) != 0);

        rewardedRateButtonPressed = ((bitValue & rewardedRateButtonPressedBit) != 0);
        ingameGalleryHidden = ((bitValue & ingameGalleryHiddenBit) != 0);

        //--
        ulong lowPart, highPart;
        // A clear bit disables a track unless it is Locked. A set bit leaves the current state
        // alone, so loading never re-enables a track. The lock state is then refreshed from the
        // scores just loaded.
        saveData.read(out lowPart);
        saveData.read(out highPart);
        MusicTrackState[] states = SoundAndMusicControl.musicTrackState;
        int trackCount = states.Length;
        int safeLenForLow = trackCount < 64 ? trackCount : 64;
        int i;
        ulong bit = 1;
        for (i = 0; i < safeLenForLow; ++i, bit <<= 1)
        {
            if ((lowPart & bit) == 0 && states[i] != MusicTrackState.Locked)
            {
                states[i] = MusicTrackState.Disabled;
            }
        }
        for (i = 64, bit = 1; i < trackCount; ++i, bit <<= 1)
        {
            if ((highPart & bit) == 0 && states[i] != MusicTrackState.Locked)
            {
                states[i] = MusicTrackState.Disabled;
            }
        }
        SoundAndMusicControl.updateTrackLockedStateByScore();
        // Version 0 saves hold no language name, so the system language is chosen.
        if (version == 0)
        {
            Translation.setSystemOrEnglishIfFailed();
        }
        else
        {
            string languageName;
            saveData.read(out languageName);
            Translation.setLanguageOrEnglishIfFailed(languageName);
        }
        //--
        if (version >= 4)
        {
            // Older saves that lack these groups leave the counters, dates and token at their
            // current values.
            restoreRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter1);
            restoreRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter2);
            restoreRewadedAdsCounter(saveData, ref staticAdRewardedAdsCounter3);
            restoreRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter1);
            restoreRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter2);
            restoreRewadedAdsCounter(saveData, ref moreAppsRewardedAdsCounter3);
            restoreRewadedAdsCounter(saveData, ref vungleRewardedAdsCounter);
            if (version >= 6)
            {
                restoreRewadedAdsCounter(saveData, ref appLovinRewardedAdsCounter);
                restoreRewadedAdsCounter(saveData, ref adColonyRewardedAdsCounter);
                restoreRewadedAdsCounter(saveData, ref unityAdsRewardedAdsCounter);
                restoreDate(saveData, ref rewardedFacebookPublicationDate);
                restoreDate(saveData, ref rewardedTwitterPublicationDate);
                // A new token object is made even when all four strings are empty, so after
                // loading a save of version 6 or later the field is not null.
                twitterAccessTokenResponse = new Twitter.AccessTokenResponse();
                string strVal;
                saveData.read(out strVal);
                twitterAccessTokenResponse.UserId = strVal;
                saveData.read(out strVal);
                twitterAccessTokenResponse.ScreenName = strVal;
                saveData.read(out strVal);
                twitterAccessTokenResponse.Token = strVal;
                saveData.read(out strVal);
                twitterAccessTokenResponse.TokenSecret = strVal;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads a cloud save into locals, changes no profile field, and says which copy to keep. The
    /// finally block rewinds the stream on every return, so the caller can pass the same stream to
    /// tryToApplyProfileLoadedData next.
    /// </summary>
    public static CloudDataLoadResult compareNewPlayerProfileDataWithCurrent(DataMemoryStream saveData)
    {
        try
        {
            uint newProfileVersion;
            saveData.read(out newProfileVersion);
            if (newProfileVersion > globalProfileVersion)
            {
                return CloudDataLoadResult.NewerVersionInTheCloud;
            }

            ulong newTotalCreditsEarned, newCurCreditsCount;
            byte newAdsDisabledBitFlagSet;
            if (newProfileVersion >= 3)
            {
                ulong deviceIdHash;
                // Read only to reach the next field; the cloud copy is not rejected for coming
                // from another device.
                saveData.read(out deviceIdHash);

                saveData.read(out newTotalCreditsEarned);
                saveData.read(out newCurCreditsCount);
                saveData.read(out newAdsDisabledBitFlagSet);
            }
            else
            {
                newTotalCreditsEarned = 0;
                newCurCreditsCount = 0;
                newAdsDisabledBitFlagSet = 0;
            }
            ulong newPrevGamesPlayTotalScore;
            saveData.read(out newPrevGamesPlayTotalScore);
            ulong newPrevGamesMusicTotalScore;
            if (newProfileVersion < 7)
            {
                newPrevGamesMusicTotalScore = newPrevGamesPlayTotalScore;
            }
            else
            {
                saveData.read(out newPrevGamesMusicTotalScore);
            }
            ulong newCurGameScore;
            saveData.read(out newCurGameScore);
            ulong newBestGameScore;
            saveData.read(out newBestGameScore);
            byte newUnlockedDifficultyLevel;
            saveData.read(out newUnlockedDifficultyLevel);
            ulong cloudPrevGamesTotalPlayTime;
            saveData.read(out cloudPrevGamesTotalPlayTime);
            ulong cloudCurGamePlayTime;
            saveData.read(out cloudCurGamePlayTime);
            ulong newAchievementsLevelsBitFlags;
            ulong newAchievementsMusicBitFlags;
            ulong newBestTurnScore;
            if (newProfileVersion < 7)
            {
                newAchievementsLevelsBitFlags = 0;
                newAchievementsMusicBitFlags = 0;
                newBestTurnScore = 0;
            }
            else
            {
                saveData.read(out newAchievementsLevelsBitFlags);
                saveData.read(out newAchievementsMusicBitFlags);
                saveData.read(out newBestTurnScore);
            }
            if (newPrevGamesPlayTotalScore > PlayerProfile.maxScore)
            {
                newPrevGamesPlayTotalScore = PlayerProfile.maxScore;
            }
            if (newPrevGamesMusicTotalScore > PlayerProfile.maxScore)
            {
                newPrevGamesMusicTotalScore = PlayerProfile.maxScore;
            }
            if (newCurGameScore > PlayerProfile.maxScore)
            {
                newCurGameScore = PlayerProfile.maxScore;
            }
            if (newBestGameScore > PlayerProfile.maxScore)
            {
                newBestGameScore = PlayerProfile.maxScore;
            }
            if (newProfileVersion < 2)
            {
                cloudPrevGamesTotalPlayTime *= 1000;
                cloudCurGamePlayTime *= 1000;
            }

            // Equality ignores the achievement bits, the best turn score and the settings stored
            // further on, so copies that differ only there count as equal.
            if (newTotalCreditsEarned == totalCreditsEarned && newCurCreditsCount == curCreditsCount && newAdsDisabledBitFlagSet == adsDisabledBitFlagSet
                && newPrevGamesPlayTotalScore == prevGamesPlayTotalScore && newPrevGamesMusicTotalScore == prevGamesMusicTotalScore
                && newCurGameScore == curGameScore && newBestGameScore == bestGameScore && newUnlockedDifficultyLevel == unlockedDifficultyLevel
                && cloudPrevGamesTotalPlayTime == prevGamesTotalPlayTime && cloudCurGamePlayTime == curGamePlayTime)
            {
                return CloudDataLoadResult.LocalEqualToCloud;
            }
            // More lifetime credits wins first. With equal lifetime credits the lower balance
            // wins, since more was spent: with 5000 earned on both, a cloud balance of 1200
            // against a local 3000 prefers the cloud.
            if (newTotalCreditsEarned > totalCreditsEarned)
            {
                return CloudDataLoadResult.CloudPreferred;
            }
            else if (newTotalCreditsEarned < totalCreditsEarned)
            {
                return CloudDataLoadResult.LocalPreferred;
            }
            if (newCurCreditsCount < curCreditsCount)
            {
                return CloudDataLoadResult.CloudPreferred;
            }
            else if (newCurCreditsCount > curCreditsCount)
            {
                return CloudDataLoadResult.LocalPreferred;
            }
            // The last tiebreak is total play time. The unsigned difference cast to long is
            // negative when the cloud has less: cloud 1000 against local 1500 gives -500 and keeps
            // local. Equal times also keep local.
            ulong localTotalPlayTime = getTotalPlayTime();
            ulong cloudTotalPlayTime = cloudPrevGamesTotalPlayTime + cloudCurGamePlayTime;
            long diff = (long)(cloudTotalPlayTime - localTotalPlayTime);
            if (diff > 0)
            {
                return CloudDataLoadResult.CloudPreferred;
            }
            return CloudDataLoadResult.LocalPreferred;
        }
        finally
        {
            saveData.resetRead();
        }
    }

    public static ulong getTotalPlayTime()
    {
        return prevGamesTotalPlayTime + curGamePlayTime;
    }


    /// <summary>
    /// Sends whatever createProfileSaveData last stored, so call that first.
    /// </summary>
    public static bool saveCreatedPlayerProfileDataLocally()
    {
        return PersistentPathDataUtils.saveData(profileSaveData, profileFileName);
    }

    /// <summary>
    /// Opens the saved game from the network only. onCloudPlayerProfileOpened then commits
    /// profileSaveData and onCloudProfileWritten reports the result. resultDelegate therefore gets
    /// one call per request, and that call is false if opening fails.
    /// </summary>
    public static void saveCreatedPlayerProfileDataToCloud(SaveToCloudResultDelegate resultDelegate)
    {
        saveToCloudResultDelegate = resultDelegate;
        SynchronizationCanvas.savedGameClient.OpenWithAutomaticConflictResolution(getProfileFileNameWithExtension(),
                GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseUnmerged, onCloudPlayerProfileOpened);
    }

    public static void onCloudPlayerProfileOpened(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata)
    {
        if (savedGameRequestStatus == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {
            // profileSaveData is read at this point, not when the save was requested, so a buffer
            // rebuilt in between is the one uploaded.
            SynchronizationCanvas.savedGameClient.CommitUpdate(savedGameMetadata, default(SavedGameMetadataUpdate), profileSaveData, onCloudProfileWritten);
        }
        else
        {
            saveToCloudResultDelegate(false);
        }
    }

    public static void onCloudProfileWritten(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus savedGameRequestStatus, ISavedGameMetadata savedGameMetadata)
    {
        saveToCloudResultDelegate(savedGameRequestStatus == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success);
    }

    public static bool loadAndApplyLocalPlayerProfile()
    {
        List<byte> byteList;
        if (!PersistentPathDataUtils.loadData(profileFileName, out byteList))
        {
            return false;
        }
        // The same cypher call serves both save and load, so here it runs before the checksum
        // test, the reverse of the order used on save.
        xorCypher.applyToByteList(byteList);
        DataMemoryStream saveData;
        if (!PersistentPathDataUtils.checkDataConsistencyByCheckSum(byteList, out saveData))
        {
            return false;
        }
        // The device id is enforced for local files, unlike in the cloud comparison.
        return PlayerProfile.tryToApplyProfileLoadedData(saveData, true);
    }

    public static void updatePlayTimeAndScoreDuringSaveGame()
    {
        if (bestGameScore < curGameScore)
        {
            bestGameScore = curGameScore;
        }
        // Game time is scaled by 1000 and truncated, so 12.5 becomes 12500. The running game's
        // values are written so that a mid-game save keeps them.
        curGamePlayTime = (ulong)(CycleDeletionGame.curGamePlayTime * 1000.0);
    }

    public static void updatePlayTimeAndScoreAfterGameOver()
    {
        // Folds the finished game into the totals with the same clamp, then zeroes the current
        // score, the current time and the game's own timer, so a second call adds nothing. The
        // best-score check must come before curGameScore is cleared.
        prevGamesPlayTotalScore += curGameScore;
        prevGamesMusicTotalScore += curGameScore;
        if (prevGamesPlayTotalScore > PlayerProfile.maxScore)
        {
            prevGamesPlayTotalScore = PlayerProfile.maxScore;
        }
        if (prevGamesMusicTotalScore > PlayerProfile.maxScore)
        {
            prevGamesMusicTotalScore = PlayerProfile.maxScore;
        }
        if (bestGameScore < curGameScore)
        {
            bestGameScore = curGameScore;
        }
        curGameScore = 0;
        prevGamesTotalPlayTime += (ulong)(CycleDeletionGame.curGamePlayTime * 1000.0);
        curGamePlayTime = 0;
        CycleDeletionGame.curGamePlayTime = 0d;
    }



    public static string getProfileFileNameWithExtension()
    {
        return profileFileName + ".dat";
    }

    public static void addTimeForOptionsInteraction()
    {
        // Adds 10 to the total, which also raises the play time used as a tiebreak in the cloud
        // comparison.
        prevGamesTotalPlayTime += 10;
    }

    public static void gotoMarket()
    {
        Application.OpenURL(applicationStoreUrl);
    }

    public static int availableRewardedPublicationsCount()
    {
        // The result is between 0 and 2.
        int count = 0;
        if (availableRewardedFacebookPublication())
        {
            ++count;
        }
        if (availableRewardedTwitterPublication())
        {
            ++count;
        }
        return count;
    }

    /// <summary>
    /// An empty date means never rewarded. Otherwise the whole days since the stored date must
    /// reach 7: stored on the 1st, available from the 8th. A stored date later than today gives a
    /// negative count and stays unavailable.
    /// </summary>
    public static bool availableRewardedFacebookPublication()
    {
        if (rewardedFacebookPublicationDate.isEmpty())
        {
            return true;
        }
        Date currentDate = new Date(0);
        int daysDifference = Date.getDaysDifference(currentDate, rewardedFacebookPublicationDate);
        return daysDifference >= publicationRewardPeriodDays;
    }

    /// <summary>
    /// Uses the same rule as the Facebook check, applied to the Twitter date.
    /// </summary>
    public static bool availableRewardedTwitterPublication()
    {
        if (rewardedTwitterPublicationDate.isEmpty())
        {
            return true;
        }
        Date currentDate = new Date(0);
        int daysDifference = Date.getDaysDifference(currentDate, rewardedTwitterPublicationDate);
        return daysDifference >= publicationRewardPeriodDays;
    }

    public static void setFacebookRewardedPublicationDateAsCurrent()
    {
        // new Date(0) takes today's local date; the argument is ignored.
        rewardedFacebookPublicationDate = new Date(0);
    }

    public static void setTwitterRewardedPublicationDateAsCurrent()
    {
        rewardedTwitterPublicationDate = new Date(0);
    }

    public static void clearTwitterAccessToken()
    {
        // A fresh profile holds no token yet; saving writes an empty one either way.
        twitterAccessTokenResponse = null;
    }

    public static void showLeaderBoardIfLoggedIn()
    {
        if (!loginToCloudSuccessful)
        {
            return;
        }
        UnityEngine.Social.ShowLeaderboardUI();
    }

    public static void showAchievementsIfLoggedIn()
    {
        if (!loginToCloudSuccessful)
        {
            return;
        }
        UnityEngine.Social.ShowAchievementsUI();
    }

    public static void updateLeaderboardsIfLoggedIn()
    {
        if (!loginToCloudSuccessful)
        {
            return;
        }
        // The results are discarded through empty callbacks, and each score is cast to long.
        UnityEngine.Social.ReportScore((long)getPlayTotalScore(), googlePlay_leaderboard_total_score, (bool success) => { });
        UnityEngine.Social.ReportScore((long)bestGameScore, googlePlay_leaderboard_best_score, (bool success) => { });
        UnityEngine.Social.ReportScore((long)bestTurnScore, googlePlay_leaderboard_best_turn, (bool success) => { });
    }

    public static int findFirstNotSubmittedLevelAchievements() // -1 when all submitted
    {
        // Checks as many bits as the unlocked level, so level 48 scans bits 0 to 47.
        return findFirstNotSubmittedAchievementCommon(achievementsLevelsBitFlags, unlockedDifficultyLevel);
    }
    public static int findFirstNotSubmittedMusicAchievements() // -1 when all submitted
    {
        return findFirstNotSubmittedAchievementCommon(achievementsMusicBitFlags, SoundAndMusicControl.maxUnlockedMusicTrackIndex);
    }
    /// <summary>
    /// Returns the lowest index below flagCount whose bit is clear: flags 0b1011 with a count of 4
    /// give 2. A count of 0 gives -1.
    /// </summary>
    static int findFirstNotSubmittedAchievementCommon(ulong flagSet, int flagCount) // -1 when all submitted
    {
        ulong bit = 1;
        for (int i = 0; i < flagCount; ++i, bit <<= 1)
        {
            if ((flagSet & bit) == 0)
            {
                return i;
            }
        }
        return -1;
    }

    public static void setSubmittedLevelAchievment(int index)
    {
        // The index is masked to the range 0 to 63, so 65 marks bit 1.
        achievementsLevelsBitFlags |= 1ul << (index & 63);
    }

    public static void setSubmittedMusicAchievment(int index)
    {
        achievementsMusicBitFlags |= 1ul << (index & 63);
    }
}
