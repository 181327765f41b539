/*
 * Declares the contract for a social game service, the status enums for login and provider
 * sign-in, and achievement identifier constants. ISocialGameService reports outcomes through
 * callbacks, either a bool or an AchievementInfo array.
 */
using System;
using Combat;


public interface ISocialGameService
{
    bool IsAuthenticated { get; }

    void Authenticate(Action<bool> callback);

    void Logout();

    void ShowAchievementUI();

    void ShowLeaderboardUI();

    /// <summary>
    /// Achievements are addressed by a numeric id plus a tier, while scores go to a board named by
    /// a string.
    /// </summary>
    void ReportProgress(uint achievementId, uint achievementTier, ulong progress, Action<bool> callback);

    void ReportUnlocked(uint achievementId, uint achievementTier, Action<bool> callback);

    void LoadAchievements(Action<AchievementInfo[]> callback);

    void ResetAchievements();

    void ReportScore(long score, string board, Action<bool> callback);
}

public enum FaceBookStatus
{
    /// <summary>
    /// The three provider enums share these members and values; they start at 1, so a default value
    /// of 0 matches no member.
    /// </summary>
    Success = 1,
    Rejected = 2,
    TryAgainLater = 3,

    SuccessHaveOldAccount = 4,
}

public enum GameCenterStatus
{
    Success = 1,
    Rejected = 2,
    TryAgainLater = 3,

    SuccessHaveOldAccount = 4,
}

public enum GooglePlayStatus
{
    Success = 1,
    Rejected = 2,
    TryAgainLater = 3,

    SuccessHaveOldAccount = 4,
}

public enum LoginStatus
{
    /// <summary>
    /// Values are implicit and start at 0, so inserting or reordering members renumbers every
    /// member after the change.
    /// </summary>
    Success,
    ClientTooOld,
    NoH4xPlz,
    TryAgainLater,
    SuccessVersionMismatch,
    AssetsMissing,
    RequestOngoing,
    Redirect,
    MultipleAccounts,
    InvalidAccountSelection,
    InvalidGameCenterToken,
    InvalidGooglePlayToken,
    Banned,
    Suspended,
    InvalidFaceBookToken,
    ServerMaintenance,
}


/// <summary>
/// Achievement identifiers stored as string constants; they are used exactly as written.
/// </summary>
public static class GPGSIds
{
    public const string achievement_gain_3000_infamy_points = "YOUR_ACHIEVEMENT_ID_3000";
    public const string achievement_gain_1000_infamy_points = "YOUR_ACHIEVEMENT_ID_1000";
    public const string achievement_gain_2000_infamy_points = "YOUR_ACHIEVEMENT_ID_2000";
    public const string achievement_gain_4000_infamy_points = "YOUR_ACHIEVEMENT_ID_4000";
    public const string achievement_gain_500_infamy_points = "YOUR_ACHIEVEMENT_ID_500";
}
