/// <summary>
/// Seven anti-aliasing choices, valued 0 to 6 in declared order.
/// </summary>
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA,
}
