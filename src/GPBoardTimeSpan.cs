/// <summary>
/// Leaderboard time spans, with TODAY 0, WEEK 1 and ALL_TIME 2, declared in reverse order.
/// </summary>
public enum GPBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
