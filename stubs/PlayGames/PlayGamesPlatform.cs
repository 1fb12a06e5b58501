// Stand-in for the Google Play Games plugin's namespace; the game reports through UnityEngine.Social,
// whose stand-in logs each report.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
	}
}
