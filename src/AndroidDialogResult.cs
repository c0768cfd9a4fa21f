/// <summary>
/// Six possible outcomes a native dialog reports back to its caller.
/// </summary>
public enum AndroidDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
