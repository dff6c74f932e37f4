/// <summary>
/// OnlyBackground is 1 and BackgroundAndForeground is 2; no member is 0.
/// </summary>
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2
}
