/// <summary>
/// Delivery mode for real-time packages, either reliable or unreliable.
/// </summary>
public enum GP_RTM_PackageType
{
	RELIABLE,
	UNRELIABLE
}
