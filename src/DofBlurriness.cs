/// <summary>
/// Values are 1, 2 and 4; no member has 0 or 3.
/// </summary>
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4
}
