/// <summary>
/// Limits rewarded ads per local calendar day by keeping the date of the last registered ad and how
/// many were registered on that date. isAllowedToShowRewardedAd compares today with that date, and
/// registerNewRewardedAd restarts the count on a new day before incrementing it.
/// </summary>
public struct RewardedAdsCounter
{
    public Date lastRewardedAdDate;
    public int rewardedAdCountForLastDate;
    public int allowedRewardedAdPerDay;

    public RewardedAdsCounter(int maxAllowedRewardedAdPerDay)
    {
        lastRewardedAdDate = new Date(); // 0 to get lowest possible date
        rewardedAdCountForLastDate = 0;
        allowedRewardedAdPerDay = maxAllowedRewardedAdPerDay;
    }

    public bool isAllowedToShowRewardedAd()
    {
        Date currentDate = new Date(0);
        if (currentDate < lastRewardedAdDate)
        {
            return false; // unexpected situation, but also no ads
        }
        if (currentDate > lastRewardedAdDate)
        {
            return allowedRewardedAdPerDay > 0; // allow first and subsequent iteration, otherwise - prohibited
        }
        // On the same day, with a limit of 20 and 20 already shown, no more are allowed.
        return rewardedAdCountForLastDate < allowedRewardedAdPerDay;
    }

    public void registerNewRewardedAd()
    {
        Date currentDate = new Date(0);
        if (currentDate > lastRewardedAdDate)
        {
            lastRewardedAdDate = currentDate;
            rewardedAdCountForLastDate = 0;
        }
        ++rewardedAdCountForLastDate;
    }
}
