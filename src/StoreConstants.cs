/*
 * Provides static accessors over PlayerPrefs for store state: the coin and rematch balances, a
 * count of rematches used, and a status for each of six bats, five balls and four stumps. Every
 * setter writes and saves at once. The two balance setters also broadcast their changes through
 * Messenger. Status values follow the scheme StoreScreenVisibilityScript reads: 0 means not owned,
 * 1 means owned and 2 means equipped.
 */
using UnityEngine;

public class StoreConstants {

    public static int rematchUsed
    {
        // Reads 0 until the first write.
        get{return PlayerPrefs.GetInt("rematchUsed", 0);}
        // The first flag is set for any value from 20 to 50, the second from 50 up. Neither is
        // ever cleared.
        set { if (value >= 20 && value <= 50) { AchievementsScript.is20RematchesUsedCompleted = true; } if (value >= 50) { AchievementsScript.is50RematchesUsedCompleted = true; } PlayerPrefs.SetInt("rematchUsed", value); PlayerPrefs.Save();}
    }

    public static int coinBalance
    {
        get{return PlayerPrefs.GetInt("coinBalance");}
        set{
		// The old balance is read before writing so that the broadcast can carry both values, in
		// the order new then old.
		int tempCoin = PlayerPrefs.GetInt("coinBalance");
            Debug.Log("COIN VALUE BEFORE" + tempCoin);
            // Negative results clamp to 0. For example, a balance of 30 with 50 subtracted becomes
            // 0, and the broadcast sends (0, 30).
            if (value < 0)
            {
                value = 0;
            }
		PlayerPrefs.SetInt("coinBalance",value);
		PlayerPrefs.Save();
        Messenger.Broadcast<int,int>(MessengerTerms.COIN_BALANCE, value, tempCoin);
		}

		}	
	
	public static int rematchesBalance
    {
		get{return PlayerPrefs.GetInt("rematchesBalance");}
	    // Any decrease counts as one use regardless of size: going from 5 to 3 adds 1 to
	    // rematchUsed, not 2. An increase or an equal value counts nothing.
	    set{if (value < PlayerPrefs.GetInt("rematchesBalance"))
	    {
	        // Goes through the rematchUsed setter, so reaching 20 or 50 sets the achievement
	        // flags.
	        rematchUsed++;
	    } 
            PlayerPrefs.SetInt("rematchesBalance", value); PlayerPrefs.Save();
            // Unlike COIN_BALANCE, this broadcast sends only the new value, and sends it as a
            // string.
            Messenger.Broadcast<string>(MessengerTerms.REMATCH_BALANCE, value.ToString());
	    }
	}
	
	//BAT STATUSES
	
	public static int Bat1Status
    {
        // Bat 1 defaults to 2, so on a fresh install this property reports it as equipped. Every
        // other status here defaults to 0.
        get { return PlayerPrefs.GetInt("Bat1Status", 2); }
        set
        {
            PlayerPrefs.SetInt("Bat1Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat2Status
    {
        get { return PlayerPrefs.GetInt("Bat2Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Bat2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat3Status
    {
        get { return PlayerPrefs.GetInt("Bat3Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Bat3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat4Status
    {
        get { return PlayerPrefs.GetInt("Bat4Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Bat4Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat5Status
    {
        get { return PlayerPrefs.GetInt("Bat5Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Bat5Status", value);
            PlayerPrefs.Save();
        }
    }
	
	public static int Bat6Status
	{
		get{ return PlayerPrefs.GetInt("Bat6Status",0);}
		set{ PlayerPrefs.SetInt("Bat6Status",value);
			PlayerPrefs.Save();}
	}
	
	//BALL STATUSES
	
	public static int Ball1Status
	{
        get { return PlayerPrefs.GetInt("Ball1Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Ball1Status", value);
            PlayerPrefs.Save();
        }
	}

    public static int Ball2Status
    {
        get { return PlayerPrefs.GetInt("Ball2Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Ball2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball3Status
    {
        get { return PlayerPrefs.GetInt("Ball3Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Ball3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball4Status
    {
        get { return PlayerPrefs.GetInt("Ball4Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Ball4Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball5Status
    {
        get { return PlayerPrefs.GetInt("Ball5Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Ball5Status", value);
            PlayerPrefs.Save();
        }
    }
	
	//STUMPS STATUSES
	
	public static int Stumps1Status
	{
        get { return PlayerPrefs.GetInt("Stumps1Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Stumps1Status", value);
            PlayerPrefs.Save();
        }
	}

    public static int Stumps2Status
    {
        get { return PlayerPrefs.GetInt("Stumps2Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Stumps2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Stumps3Status
    {
        get { return PlayerPrefs.GetInt("Stumps3Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Stumps3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Stumps4Status
    {
        get { return PlayerPrefs.GetInt("Stumps4Status", 0); }
        set
        {
            PlayerPrefs.SetInt("Stumps4Status", value);
            PlayerPrefs.Save();
        }
    }
}
