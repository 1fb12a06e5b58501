/*
 * Exposes game settings as static properties backed by PlayerPrefs, so each value survives
 * restarts and can be replaced at runtime. Every getter reads the store on each access and falls
 * back to a built-in default when the key is absent; that default is returned but never written
 * back. Every setter stores the value and calls PlayerPrefs.Save at once. The properties form
 * three groups: integer tuning values, URL and link strings that default to empty, and integer
 * version numbers that default to -1.
 */
using UnityEngine;

public class DynamicConstants
{
	/// <summary>
	/// Each key string equals its property name. Changing the key, or reading it with a different
	/// type, makes the saved value unreachable, and the default comes back.
	/// </summary>
	public static int hireUmpireAmount
	{
		get{ return PlayerPrefs.GetInt ("hireUmpireAmount", 500);}
		// Save runs inside the setter, so assigning in a loop or every frame writes to disk every
		// time.
		set{PlayerPrefs.SetInt("hireUmpireAmount", value); PlayerPrefs.Save();}
	}	
	public static int localPNSTiming
	{
		// The default is 3600*24, which evaluates to 86400.
		get{ return PlayerPrefs.GetInt ("localPNSTiming", 3600*24);}
		set{PlayerPrefs.SetInt("localPNSTiming", value); PlayerPrefs.Save();}
	}
	public static int signInBonus
	{
		get{ return PlayerPrefs.GetInt ("signInBonus", 1000);}
		set{PlayerPrefs.SetInt("signInBonus", value); PlayerPrefs.Save();}
	}
	public static int firstTimeRematchAwarded
	{
		get{ return PlayerPrefs.GetInt ("firstTimeRematchAwarded", 10);}
		set{PlayerPrefs.SetInt("firstTimeRematchAwarded", value); PlayerPrefs.Save();}
	}
	public static int firstTimeSpinAwarded
	{
		get{ return PlayerPrefs.GetInt ("firstTimeSpinAwarded", 1);}
		set{PlayerPrefs.SetInt("firstTimeSpinAwarded", value); PlayerPrefs.Save();}
	}

	
	
	public static string opponenttargets_url
	{
		// An empty string, not null, comes back when no URL has been stored, so callers must
		// handle the empty case.
		get{ return PlayerPrefs.GetString ("opponenttargets_url", string.Empty);}
		set{PlayerPrefs.SetString("opponenttargets_url", value); PlayerPrefs.Save();}
	}
	
	public static string tour_economy_url
	{
		get{ return PlayerPrefs.GetString ("tour_economy_url", string.Empty);}
		set{PlayerPrefs.SetString("tour_economy_url", value); PlayerPrefs.Save();}
	}
	public static string teamnames_url
	{
		get{ return PlayerPrefs.GetString ("teamnames_url", string.Empty);}
		set{PlayerPrefs.SetString("teamnames_url", value); PlayerPrefs.Save();}
	}
	
	
	public static string misc_values_url
	{
		get{ return PlayerPrefs.GetString ("misc_values_url", string.Empty);}
		set{PlayerPrefs.SetString("misc_values_url", value); PlayerPrefs.Save();}
	}
	
	
	public static string playernames_url
	{
		get{ return PlayerPrefs.GetString ("playernames_url", string.Empty);}
		set{PlayerPrefs.SetString("playernames_url", value); PlayerPrefs.Save();}
	}
	
	
	public static string store_url
	{
		get{ return PlayerPrefs.GetString ("store_url", string.Empty);}
		set{PlayerPrefs.SetString("store_url", value); PlayerPrefs.Save();}
	}
	
	
	
	
	
	public static string link1
	{
		get{ return PlayerPrefs.GetString ("link1", string.Empty);}
		set{PlayerPrefs.SetString("link1", value); PlayerPrefs.Save();}
	}
	
	public static string link2
	{
		get{ return PlayerPrefs.GetString ("link2", string.Empty);}
		set{PlayerPrefs.SetString("link2", value); PlayerPrefs.Save();}
	}
	
	public static string link3
	{
		get{ return PlayerPrefs.GetString ("link3", string.Empty);}
		set{PlayerPrefs.SetString("link3", value); PlayerPrefs.Save();}
	}
	
	public static string link4
	{
		get{ return PlayerPrefs.GetString ("link4", string.Empty);}
		set{PlayerPrefs.SetString("link4", value); PlayerPrefs.Save();}
	}	
	
	
	//--------------------------------------
	public static int dynamicVersion_opponenttargets
	{
		// Versions default to -1 when never stored, which is below any version of zero or more
		// that gets saved.
		get{ return PlayerPrefs.GetInt ("dynamicVersion_opponenttargets", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_opponenttargets", value); PlayerPrefs.Save();}
	}			
	
	
	public static int dynamicVersion_store
	{
		get{ return PlayerPrefs.GetInt ("dynamicVersion_store", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_store", value); PlayerPrefs.Save();}
	}	
	
	
	public static int dynamicVersion_playernames
	{
		get{ return PlayerPrefs.GetInt ("dynamicVersion_playernames", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_playernames", value); PlayerPrefs.Save();}
	}				
	
	
	public static int dynamicVersion_misc_values
	{
		get{ return PlayerPrefs.GetInt ("dynamicVersion_misc_values", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_misc_values", value); PlayerPrefs.Save();}
	}				
	
	public static int dynamicVersion_teamnames
	{
		get{ return PlayerPrefs.GetInt ("dynamicVersion_teamnames", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_teamnames", value); PlayerPrefs.Save();}
	}	
	
	public static int dynamicVersion_tour_economy
	{
		get{ return PlayerPrefs.GetInt ("dynamicVersion_tour_economy", -1);}
		set{PlayerPrefs.SetInt("dynamicVersion_tour_economy", value); PlayerPrefs.Save();}
	}	
}
