public class UtilsScript {

	/// <summary>
	/// The cup name used in tournament messages, from the current mode; null outside the cups.
	/// </summary>
	public static string currentTournamentName ()
	{
		if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
			return "tournament1";
		} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
			return "tournament2";
		} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
			return "tournament3";
		}
		return null;
	}
}
