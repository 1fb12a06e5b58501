/// <summary>
/// Six characters, Boy01 to Boy05 and then Girl01, valued 0 to 5.
/// </summary>
public enum CharacterEnum
{
	Boy01,
	Boy02,
	Boy03,
	Boy04,
	Boy05,
	Girl01
}
