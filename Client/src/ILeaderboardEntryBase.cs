/// <summary>
/// Lets a leaderboard entry type fill itself from an entry message and its position index.
/// </summary>
public interface ILeaderboardEntryBase
{
    void Prepare(Ocean.Proto.Leaderboard.Entry entry, int index);
}
