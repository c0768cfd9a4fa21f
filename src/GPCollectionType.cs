/// <summary>
/// Leaderboard collection scope, either global or friends only.
/// </summary>
public enum GPCollectionType
{
	GLOBAL,
	FRIENDS
}
