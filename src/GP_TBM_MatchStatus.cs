/// <summary>
/// Turn-based match status, from auto-matching through active to its ending states.
/// </summary>
public enum GP_TBM_MatchStatus
{
	MATCH_STATUS_AUTO_MATCHING,
	MATCH_STATUS_ACTIVE,
	MATCH_STATUS_COMPLETE,
	MATCH_STATUS_EXPIRED,
	MATCH_STATUS_CANCELED
}
