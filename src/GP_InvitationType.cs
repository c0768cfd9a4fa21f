/// <summary>
/// Invitation kinds, either a real-time or a turn-based match.
/// </summary>
public enum GP_InvitationType
{
	INVITATION_TYPE_REAL_TIME,
	INVITATION_TYPE_TURN_BASED
}
