/// <summary>
/// Declares no members, so its only named value is the default, 0.
/// </summary>
public enum CharacterBowlingStyle
{
}
