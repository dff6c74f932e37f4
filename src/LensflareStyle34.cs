/// <summary>
/// Three lens flare styles valued 0 to 2, Combined last.
/// </summary>
public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined,
}
