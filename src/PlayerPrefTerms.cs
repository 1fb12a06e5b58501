/// <summary>
/// PlayerPrefs keys shared by the scripts that write and read the same saved value.
/// </summary>
public class PlayerPrefTerms {
	/// <summary>
	/// Each value is the literal PlayerPrefs key, spaces included. Changing a value leaves data
	/// saved under the old key unread, because a lookup matches the whole string.
	/// </summary>
	public const string FIRST_TIME_PLAY = "first time play";
	public const string STANDARD_PLAYER_TEAM = "standard player team";
	public const string DOWNLOADED_TEAMS = "downloaded teams";

	/// <summary>
	/// Tournament 1 keeps teams and opponent points for group A and group B separately, each with
	/// an updated copy. The super six stage repeats that set, and player points are kept once.
	/// </summary>
	public const string TOURNAMENT1_PLAYER_POINTS = "tournament 1 player points";
	public const string TOURNAMENT1_GROUPA_TEAMS = "tournament 1 group a teams";
	public const string TOURNAMENT1_GROUPB_TEAMS = "tournament 1 group b teams";
	public const string TOURNAMENT1_GROUP_A_OPPONENT_POINTS = "tournament 1 group a opponent points";
	public const string TOURNAMENT1_GROUP_B_OPPONENT_POINTS = "tournament 1 group b opponent points";
	public const string TOURNAMENT1_GROUPA_UPDATED_TEAMS = "tournament 1 group a updated teams";
	public const string TOURNAMENT1_GROUPB_UPDATED_TEAMS = "tournament 1 group b updated teams";
	public const string TOURNAMENT1_GROUP_A_UPDATED_POINTS = "tournament 1 group a updated points";
	public const string TOURNAMENT1_GROUP_B_UPDATED_POINTS = "tournament 1 group b updated points";
	public const string TOURNAMENT1_SUPER_SIX_TEAMS = "tournament 1 super six teams";
	public const string TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS = "tournament 1 super six opponent points";
	public const string TOURNAMENT1_SUPER_SIX_UPDATED_TEAMS = "tournament 1 super six updated teams";
	public const string TOURNAMENT1_SUPER_SIX_UPDATED_POINTS = "tournament 1 super six updated points";

	/// <summary>
	/// Tournament 2 has only a team list and a lock status.
	/// </summary>
	public const string TOURNAMENT2_TEAMS = "tournament 2 teams";
	public const string TOURNAMENT2_LOCK_STATUS = "tournament 2 lock status";

	/// <summary>
	/// Tournament 3 has a lock status, one list of teams, player and opponent points, and updated
	/// copies of the teams and points.
	/// </summary>
	public const string TOURNAMENT3_LOCK_STATUS = "tournament 3 lock status";
	public const string TOURNAMENT3_TEAMS = "tournament 3 teams";
	public const string TOURNAMENT3_PLAYER_POINTS = "tournament 3 player points";
	public const string TOURNAMENT3_OPPONENT_POINTS = "tournament 3 opponent points";
	public const string TOURNAMENT3_UPDATED_TEAMS = "tournament 3 updated teams";
	public const string TOURNAMENT3_UPDATED_POINTS = "tournament 3 updated points";
}
