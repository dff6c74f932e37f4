/// <summary>
/// Background starts at 1, so the values are 1, 2 and 3.
/// </summary>
public enum BokehDestination
{
	Background = 1,
	Foreground,
	BackgroundAndForeground
}
