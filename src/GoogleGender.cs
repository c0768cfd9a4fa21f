/// <summary>
/// Profile gender values, with Unknown as the default zero value.
/// </summary>
public enum GoogleGender
{
	Unknown,
	Male,
	Female
}
