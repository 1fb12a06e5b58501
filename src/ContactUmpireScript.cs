/*
 * Handles the paid "contact umpire" action. When shown, the panel displays the current price. On
 * purchase it checks the coin balance and the per-tournament hire flag. It then marks the hire,
 * notifies the opponent target logic, charges coins, broadcasts the use and records analytics and
 * achievement progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContactUmpireScript : MonoBehaviour
{
    #region VAR

    public Text umpirePrice;

    #endregion

    #region UNITY CALLBACKS

    /// <summary>
    /// Runs every time the panel is enabled, so a changed hireUmpireAmount shows up on the next
    /// open.
    /// </summary>
    void OnEnable()
    {
        umpirePrice.text = DynamicConstants.hireUmpireAmount.ToString();
    }

    #endregion

    #region PUBLIC METHODS

    /// <summary>
    /// A balance exactly equal to the price is enough. A smaller balance only raises the "nocoins"
    /// popup.
    /// </summary>
    public void hireUmpireHandler()
    {
        if (StoreConstants.coinBalance >= DynamicConstants.hireUmpireAmount)
        {
            string currentTournamentName = MatchConstants.getCurrentTournament();
            Debug.Log("HIRE UMPIRE" + PlayerPrefsX.GetBool("isUmpireHiredFor" + currentTournamentName));
            // When the umpire is already hired for this tournament, nothing is charged or
            // broadcast. Only the two log lines run.
            if (!PlayerPrefsX.GetBool("isUmpireHiredFor" + currentTournamentName))
            {
                // The hire flag is set before OpponentTargetManager.umpireHiredHandler is called
                // and before the coins are deducted.
                PlayerPrefsX.SetBool("isUmpireHiredFor" + currentTournamentName, true);
                OpponentTargetManager.umpireHiredHandler();
                StoreConstants.coinBalance -= DynamicConstants.hireUmpireAmount;
                Messenger.Broadcast<string>(MessengerTerms.HIRE_UMPIRE_USED, "Hired");
                GAHelper.LogEvent("Contact Umpire", "Hired");

                ContactUmpireConstants.hiredUmpireforCount++;
                // The check is for equality, so the achievement fires only on the tenth hire and
                // not on later ones.
                if (ContactUmpireConstants.hiredUmpireforCount == 10)
                {
                    AchievementsScript.isHireUmpireTenTimesAchieved = true;
                }

                gaHireUmpireFunction();
            }
            Debug.Log("HIRE UMPIRE" + PlayerPrefsX.GetBool("isUmpireHiredFor" + currentTournamentName));
        }
        else
        {
            Messenger.Broadcast<string, int>(MessengerTerms.SHOW_POPUP, "nocoins", 0);
        }
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Sends a mode-specific analytics event. The stored opponent match number plus one is sent as
    /// the value. Tournament events change label on team type: Type1 gets one label and any other
    /// type gets the other. Modes not listed here log nothing.
    /// </summary>
    void gaHireUmpireFunction()
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            if (GameConstants.currentMode == ModesEnum.TournamentCup1)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("MKL5 - Contact Umpire ", "MKL5 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), 1);
                }
                else
                {
                    GAHelper.LogEvent("MKL6 - Contact Umpire ", "MKL6 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), 1);
                }
            }
            else if (GameConstants.currentMode == ModesEnum.TournamentCup2)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("BKA5 - Contact Umpire ", "BKA5 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), 1);
                }
                else
                {
                    GAHelper.LogEvent("BKA6 - Contact Umpire ", "BKA6 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), 1);
                }
            }
            else if (GameConstants.currentMode == ModesEnum.TournamentCup3)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("DKG5 - Contact Umpire ", "DKG5 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), 1);
                }
                else
                {
                    GAHelper.LogEvent("DKG6 - Contact Umpire ", "DKG6 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), 1);
                }
            }

        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            if (GameConstants.currentMode == ModesEnum.Gully1)
            {
                GAHelper.LogEvent("GKR - PW - Contact Umpire", "PW - MatchNumber", (MatchConstants.gully1OpponentMatchNumber + 1).ToString(), 1);
            }
            else if (GameConstants.currentMode == ModesEnum.Gully2)
            {
                GAHelper.LogEvent("GKR - BDD - Contact Umpire", "BDD - MatchNumber", (MatchConstants.gully2OpponentMatchNumber + 1).ToString(), 1);
            }
            else if (GameConstants.currentMode == ModesEnum.Gully3)
            {
                GAHelper.LogEvent("GKR - D'costa - Contact Umpire", "D'costa - MatchNumber", (MatchConstants.gully3OpponentMatchNumber + 1).ToString(), 1);
            }

        }
    }
    #endregion
}
