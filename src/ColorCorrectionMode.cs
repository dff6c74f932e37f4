/// <summary>
/// Two colour-correction choices: Simple is 0 and Advanced is 1.
/// </summary>
public enum ColorCorrectionMode
{
	Simple,
	Advanced,
}
