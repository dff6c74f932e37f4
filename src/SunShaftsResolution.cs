/// <summary>
/// Three resolution levels valued 0 to 2, Low up to High.
/// </summary>
public enum SunShaftsResolution
{
	Low,
	Normal,
	High,
}
