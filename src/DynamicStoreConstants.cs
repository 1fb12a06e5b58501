/*
 * Holds store prices and rewards as static integer properties persisted through PlayerPrefs. Each
 * has a hard-coded default that is used until another value is stored under its key. Reads go to
 * PlayerPrefs on every access with no caching, and every setter saves at once, so a batch of
 * updates makes one disk write per property. Entries come in numbered tiers: five rematch tiers
 * that pair a Value with a Coins amount, five coin Value tiers, and Coins/Fours/Sixes triples for
 * bat tiers 2 to 6, ball tiers 2 to 5 and stumps tiers 2 to 4.
 */
using UnityEngine;

/// <summary>
/// There are no instance members, so all access goes through the static properties. Each property's
/// key string equals its name.
/// </summary>
public class DynamicStoreConstants
{
		

	
		/// <summary>
		/// rematchNValue pairs with rematchNCoins under the same N. Updating one leaves the other
		/// at its stored or default value, so set both when changing a tier.
		/// </summary>
		public static int rematch1Value
		{
			get{ return PlayerPrefs.GetInt ("rematch1Value", 10);}
			// A stored value of zero or below is returned as is; nothing here clamps or checks the
			// range.
			set{PlayerPrefs.SetInt("rematch1Value", value); PlayerPrefs.Save();}
		}			
		
		/// <summary>
		/// The defaults give a Coins to Value ratio of 100 here (1000/10), then 87.5, about 83.3,
		/// 82.5 and 80 for tiers 2 to 5.
		/// </summary>
		public static int rematch1Coins
	{
		get{ return PlayerPrefs.GetInt ("rematch1Coins", 1000);}
		set{PlayerPrefs.SetInt("rematch1Coins", value); PlayerPrefs.Save();}	
	}
	
	
		/// <summary>
		/// Rematch Values default to ten times the tier number, from 10 up to 50.
		/// </summary>
		public static int rematch2Value
		{
			get{ return PlayerPrefs.GetInt ("rematch2Value", 20);}
			set{PlayerPrefs.SetInt("rematch2Value", value); PlayerPrefs.Save();}
		}		
		
	
	public static int rematch2Coins
	{
		get{ return PlayerPrefs.GetInt ("rematch2Coins", 1750);}
		set{PlayerPrefs.SetInt("rematch2Coins", value); PlayerPrefs.Save();}	
	}
	
	
		public static int rematch3Value
		{
			get{ return PlayerPrefs.GetInt ("rematch3Value", 30);}
			set{PlayerPrefs.SetInt("rematch3Value", value); PlayerPrefs.Save();}
		}		
		
	public static int rematch3Coins
	{
		get{ return PlayerPrefs.GetInt ("rematch3Coins", 2500);}
		set{PlayerPrefs.SetInt("rematch3Coins", value); PlayerPrefs.Save();}	
	}
	
	
		public static int rematch4Value
		{
			get{ return PlayerPrefs.GetInt ("rematch4Value", 40);}
			set{PlayerPrefs.SetInt("rematch4Value", value); PlayerPrefs.Save();}
		}		
		
	

	public static int rematch4Coins
	{
		get{ return PlayerPrefs.GetInt ("rematch4Coins", 3300);}
		set{PlayerPrefs.SetInt("rematch4Coins", value); PlayerPrefs.Save();}	
	}
	
	
		/// <summary>
		/// The tier 5 defaults are 50 and 4000. From tier 1 upward, Coins rises by 750, 750, 800
		/// and then 700 between tiers.
		/// </summary>
		public static int rematch5Value
		{
			get{ return PlayerPrefs.GetInt ("rematch5Value", 50);}
			set{PlayerPrefs.SetInt("rematch5Value", value); PlayerPrefs.Save();}
		}	
		
	
	public static int rematch5Coins
	{
		get{ return PlayerPrefs.GetInt ("rematch5Coins", 4000);}
		set{PlayerPrefs.SetInt("rematch5Coins", value); PlayerPrefs.Save();}	
	}
	
	
		/// <summary>
		/// The coinsNValue tiers have no matching Coins property in this class. Their defaults
		/// repeat the rematch Value sequence 10, 20, 30, 40, 50.
		/// </summary>
		public static int coins1Value
		{
			get{ return PlayerPrefs.GetInt ("coins1Value", 10);}
			set{PlayerPrefs.SetInt("coins1Value", value); PlayerPrefs.Save();}
		}			
		
	
	public static int coins2Value
	{
		get{ return PlayerPrefs.GetInt ("coins2Value", 20);}
		set{PlayerPrefs.SetInt("coins2Value", value); PlayerPrefs.Save();}	
	}
	
		public static int coins3Value
		{
			get{ return PlayerPrefs.GetInt ("coins3Value", 30);}
			set{PlayerPrefs.SetInt("coins3Value", value); PlayerPrefs.Save();}
		}			
		
	public static int coins4Value
	{
		get{ return PlayerPrefs.GetInt ("coins4Value", 40);}
		set{PlayerPrefs.SetInt("coins4Value", value); PlayerPrefs.Save();}	
	}
	
	public static int coins5Value
	{
		get{ return PlayerPrefs.GetInt ("coins5Value", 50);}
		set{PlayerPrefs.SetInt("coins5Value", value); PlayerPrefs.Save();}	
	}
	
	
	
	/// <summary>
	/// Numbering starts at 2: this class has no tier 1 key for bats, balls or stumps.
	/// </summary>
	public static int bat2Coins
	{
		get{ return PlayerPrefs.GetInt ("bat2Coins", 1000);}
		set{PlayerPrefs.SetInt("bat2Coins", value); PlayerPrefs.Save();}	
	}
	/// <summary>
	/// Fours and Sixes defaults are equal within every bat, ball and stumps tier, so a caller sees
	/// the same default from either one until distinct values are stored.
	/// </summary>
	public static int bat2Fours
	{
		get{ return PlayerPrefs.GetInt ("bat2Fours", 50);}
		set{PlayerPrefs.SetInt("bat2Fours", value); PlayerPrefs.Save();}	
	}
	public static int bat2Sixes
	{
		get{ return PlayerPrefs.GetInt ("bat2Sixes", 50);}
		set{PlayerPrefs.SetInt("bat2Sixes", value); PlayerPrefs.Save();}	
	}
	
	/// <summary>
	/// Bat defaults climb 1000, 3000, 5000, 7000 for Coins and 50, 100, 150, 200 for Fours and
	/// Sixes, then jump at tier 6.
	/// </summary>
	public static int bat3Coins
	{
		get{ return PlayerPrefs.GetInt ("bat3Coins", 3000);}
		set{PlayerPrefs.SetInt("bat3Coins", value); PlayerPrefs.Save();}	
	}
	public static int bat3Fours
	{
		get{ return PlayerPrefs.GetInt ("bat3Fours", 100);}
		set{PlayerPrefs.SetInt("bat3Fours", value); PlayerPrefs.Save();}	
	}
	public static int bat3Sixes
	{
		get{ return PlayerPrefs.GetInt ("bat3Sixes", 100);}
		set{PlayerPrefs.SetInt("bat3Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int bat4Coins
	{
		get{ return PlayerPrefs.GetInt ("bat4Coins", 5000);}
		set{PlayerPrefs.SetInt("bat4Coins", value); PlayerPrefs.Save();}	
	}
	public static int bat4Fours
	{
		get{ return PlayerPrefs.GetInt ("bat4Fours", 150);}
		set{PlayerPrefs.SetInt("bat4Fours", value); PlayerPrefs.Save();}	
	}
	public static int bat4Sixes
	{
		get{ return PlayerPrefs.GetInt ("bat4Sixes", 150);}
		set{PlayerPrefs.SetInt("bat4Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int bat5Coins
	{
		get{ return PlayerPrefs.GetInt ("bat5Coins", 7000);}
		set{PlayerPrefs.SetInt("bat5Coins", value); PlayerPrefs.Save();}	
	}
	public static int bat5Fours
	{
		get{ return PlayerPrefs.GetInt ("bat5Fours", 200);}
		set{PlayerPrefs.SetInt("bat5Fours", value); PlayerPrefs.Save();}	
	}
	public static int bat5Sixes
	{
		get{ return PlayerPrefs.GetInt ("bat5Sixes", 200);}
		set{PlayerPrefs.SetInt("bat5Sixes", value); PlayerPrefs.Save();}	
	}
	
	/// <summary>
	/// Tier 6 exists only for bats. It defaults to 15000 coins and 500 each for Fours and Sixes.
	/// </summary>
	public static int bat6Coins
	{
		get{ return PlayerPrefs.GetInt ("bat6Coins", 15000);}
		set{PlayerPrefs.SetInt("bat6Coins", value); PlayerPrefs.Save();}	
	}
	public static int bat6Fours
	{
		get{ return PlayerPrefs.GetInt ("bat6Fours", 500);}
		set{PlayerPrefs.SetInt("bat6Fours", value); PlayerPrefs.Save();}	
	}
	public static int bat6Sixes
	{
		get{ return PlayerPrefs.GetInt ("bat6Sixes", 500);}
		set{PlayerPrefs.SetInt("bat6Sixes", value); PlayerPrefs.Save();}	
	}
	
	
	
	/// <summary>
	/// Ball tiers 2 to 5 repeat the bat defaults for the same tier number exactly.
	/// </summary>
	public static int ball2Coins
	{
		get{ return PlayerPrefs.GetInt ("ball2Coins", 1000);}
		set{PlayerPrefs.SetInt("ball2Coins", value); PlayerPrefs.Save();}	
	}
	public static int ball2Fours
	{
		get{ return PlayerPrefs.GetInt ("ball2Fours", 50);}
		set{PlayerPrefs.SetInt("ball2Fours", value); PlayerPrefs.Save();}	
	}
	public static int ball2Sixes
	{
		get{ return PlayerPrefs.GetInt ("ball2Sixes", 50);}
		set{PlayerPrefs.SetInt("ball2Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int ball3Coins
	{
		get{ return PlayerPrefs.GetInt ("ball3Coins", 3000);}
		set{PlayerPrefs.SetInt("ball3Coins", value); PlayerPrefs.Save();}	
	}
	public static int ball3Fours
	{
		get{ return PlayerPrefs.GetInt ("ball3Fours", 100);}
		set{PlayerPrefs.SetInt("ball3Fours", value); PlayerPrefs.Save();}	
	}
	public static int ball3Sixes
	{
		get{ return PlayerPrefs.GetInt ("ball3Sixes", 100);}
		set{PlayerPrefs.SetInt("ball3Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int ball4Coins
	{
		get{ return PlayerPrefs.GetInt ("ball4Coins", 5000);}
		set{PlayerPrefs.SetInt("ball4Coins", value); PlayerPrefs.Save();}	
	}
	public static int ball4Fours
	{
		get{ return PlayerPrefs.GetInt ("ball4Fours", 150);}
		set{PlayerPrefs.SetInt("ball4Fours", value); PlayerPrefs.Save();}	
	}
	public static int ball4Sixes
	{
		get{ return PlayerPrefs.GetInt ("ball4Sixes", 150);}
		set{PlayerPrefs.SetInt("ball4Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int ball5Coins
	{
		get{ return PlayerPrefs.GetInt ("ball5Coins", 7000);}
		set{PlayerPrefs.SetInt("ball5Coins", value); PlayerPrefs.Save();}	
	}
	public static int ball5Fours
	{
		get{ return PlayerPrefs.GetInt ("ball5Fours", 200);}
		set{PlayerPrefs.SetInt("ball5Fours", value); PlayerPrefs.Save();}	
	}
	public static int ball5Sixes
	{
		get{ return PlayerPrefs.GetInt ("ball5Sixes", 200);}
		set{PlayerPrefs.SetInt("ball5Sixes", value); PlayerPrefs.Save();}	
	}
	
	 
	
	
	
	/// <summary>
	/// Stumps tiers 2 to 4 also copy the bat and ball defaults for those tiers, and stop at tier 4.
	/// </summary>
	public static int stumps2Coins
	{
		get{ return PlayerPrefs.GetInt ("stumps2Coins", 1000);}
		set{PlayerPrefs.SetInt("stumps2Coins", value); PlayerPrefs.Save();}	
	}
	public static int stumps2Fours
	{
		get{ return PlayerPrefs.GetInt ("stumps2Fours", 50);}
		set{PlayerPrefs.SetInt("stumps2Fours", value); PlayerPrefs.Save();}	
	}
	public static int stumps2Sixes
	{
		get{ return PlayerPrefs.GetInt ("stumps2Sixes", 50);}
		set{PlayerPrefs.SetInt("stumps2Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int stumps3Coins
	{
		get{ return PlayerPrefs.GetInt ("stumps3Coins", 3000);}
		set{PlayerPrefs.SetInt("stumps3Coins", value); PlayerPrefs.Save();}	
	}
	public static int stumps3Fours
	{
		get{ return PlayerPrefs.GetInt ("stumps3Fours", 100);}
		set{PlayerPrefs.SetInt("stumps3Fours", value); PlayerPrefs.Save();}	
	}
	public static int stumps3Sixes
	{
		get{ return PlayerPrefs.GetInt ("stumps3Sixes", 100);}
		set{PlayerPrefs.SetInt("stumps3Sixes", value); PlayerPrefs.Save();}	
	}
	
	public static int stumps4Coins
	{
		get{ return PlayerPrefs.GetInt ("stumps4Coins", 5000);}
		set{PlayerPrefs.SetInt("stumps4Coins", value); PlayerPrefs.Save();}	
	}
	public static int stumps4Fours
	{
		get{ return PlayerPrefs.GetInt ("stumps4Fours", 150);}
		set{PlayerPrefs.SetInt("stumps4Fours", value); PlayerPrefs.Save();}	
	}
	public static int stumps4Sixes
	{
		get{ return PlayerPrefs.GetInt ("stumps4Sixes", 150);}
		set{PlayerPrefs.SetInt("stumps4Sixes", value); PlayerPrefs.Save();}	
	}
		
}
