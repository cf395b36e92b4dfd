/// <summary>
/// Holds the string IDs of one leaderboard and one achievement.
/// </summary>
public static class GPS {
	public const string leaderboard_tank_kills = "LEADERBOARD_ID_PLACEHOLDER";
	public const string achievement_tank_hunter = "ACHIEVEMENT_ID_PLACEHOLDER";
}
