/// <summary>
/// Holds one leaderboard ID as a compile-time string constant.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_missiles_attack_plane_escape = "YOUR_LEADERBOARD_ID";
}
