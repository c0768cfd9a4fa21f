/// <summary>
/// Log severity levels, ordered from verbose (0) to error (3).
/// </summary>
public enum GPLogLevel
{
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}
