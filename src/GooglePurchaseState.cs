/// <summary>
/// Purchase states: purchased (0), canceled (1) and refunded (2).
/// </summary>
public enum GooglePurchaseState
{
	PURCHASED,
	CANCELED,
	REFUNDED
}
