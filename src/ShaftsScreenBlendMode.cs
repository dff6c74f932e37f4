/// <summary>
/// Two shaft blend choices: Screen is 0 and Add is 1.
/// </summary>
public enum ShaftsScreenBlendMode
{
	Screen,
	Add,
}
