/// <summary>
/// High starts at 2, so Medium is 3 and Low is 4.
/// </summary>
public enum DofResolution
{
	High = 2,
	Medium,
	Low
}
