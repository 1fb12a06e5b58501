/// <summary>
/// Menu screens from IntroScreen (0) to PlayerNameScreen (7); BackBtnHandler holds the current and
/// previous screen.
/// </summary>
public enum ScreensEnum
{
	IntroScreen,
	SelectModeScreen,
	ArcadeModeScreen,
	ArcadeModeVenueScreen,
	TournamentModeSreen,
	TournamentMainScreen,
	GullyKaRajaMainScreen,
	PlayerNameScreen
}
