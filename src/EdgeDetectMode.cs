/// <summary>
/// Five edge-detection choices, valued 0 to 4 in declared order.
/// </summary>
public enum EdgeDetectMode
{
	TriangleDepthNormals,
	RobertsCrossDepthNormals,
	SobelDepth,
	SobelDepthThin,
	TriangleLuminance,
}
