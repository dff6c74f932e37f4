/// <summary>
/// Three bloom switches: Auto is 0, On is 1, Off is 2.
/// </summary>
public enum HDRBloomMode
{
	Auto,
	On,
	Off,
}
