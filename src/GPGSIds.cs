/// <summary>
/// Holds one compile-time string constant for a leaderboard identifier, referenced by name.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_gangwar_riots = "LEADERBOARD_ID_PLACEHOLDER";
}
