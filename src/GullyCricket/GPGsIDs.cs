/*
 * Holds string constants that identify achievements, two leaderboards and the app package, so
 * other code can refer to them by field name instead of repeating literal strings. The class has
 * no state or methods, and each member is a compile-time constant.
 */
using System.CodeDom.Compiler;

namespace GullyCricket
{

    /// <summary>
    /// Because every member is const, its value is copied into each calling assembly at compile
    /// time, so an edited value here takes effect elsewhere only after those assemblies are
    /// rebuilt.
    /// </summary>
    public static class GPGsIDs
    {
        /// <summary>
        /// Each achievement field pairs a lower-case name with a value of ACHIEVEMENT_ID_ followed
        /// by the same name in upper case, for example achievement_smart_cookie and
        /// ACHIEVEMENT_ID_SMART_COOKIE.
        /// </summary>
        public const string achievement_smart_cookie = "ACHIEVEMENT_ID_SMART_COOKIE";
        public const string achievement_1st_gully_captured = "ACHIEVEMENT_ID_1ST_GULLY_CAPTURED";
        public const string achievement_double_trouble = "ACHIEVEMENT_ID_DOUBLE_TROUBLE";
        public const string achievement_gully_ka_raja = "ACHIEVEMENT_ID_GULLY_KA_RAJA";
        public const string achievement_master_blaster = "ACHIEVEMENT_ID_MASTER_BLASTER";
        /// <summary>
        /// This is the one member that is neither an achievement nor a leaderboard identifier; it
        /// holds the package name in reverse-domain form.
        /// </summary>
        public const string package_name = "com.ralnovan.gullycricket";
        public const string achievement_gully_ka_sikandar = "ACHIEVEMENT_ID_GULLY_KA_SIKANDAR";
        public const string achievement_gully_ka_arjun = "ACHIEVEMENT_ID_GULLY_KA_ARJUN";
        public const string achievement_gully_ka_champ = "ACHIEVEMENT_ID_GULLY_KA_CHAMP";
        public const string achievement_gully_ka_baap = "ACHIEVEMENT_ID_GULLY_KA_BAAP";
        public const string achievement_king_of_all_3_gullys = "ACHIEVEMENT_ID_KING_OF_ALL_3_GULLYS";
        public const string achievement_4s_ka_quarter_century = "ACHIEVEMENT_ID_4S_KA_QUARTER_CENTURY";
        public const string achievement_gully_ka_maharaja = "ACHIEVEMENT_ID_GULLY_KA_MAHARAJA";
        public const string leaderboard_total_run_in_5_wicket_mode = "LEADERBOARD_ID_TOTAL_RUN_IN_5_WICKET_MODE";
        public const string achievement_burnt_some_balls = "ACHIEVEMENT_ID_BURNT_SOME_BALLS";
        public const string achievement_determined_to_win = "ACHIEVEMENT_ID_DETERMINED_TO_WIN";
        public const string achievement_little_master = "ACHIEVEMENT_ID_LITTLE_MASTER";
        public const string achievement_never_say_die = "ACHIEVEMENT_ID_NEVER_SAY_DIE";
        public const string achievement_chauka_ke_rakh_diya = "ACHIEVEMENT_ID_CHAUKA_KE_RAKH_DIYA";
        public const string achievement_sharp_hitter = "ACHIEVEMENT_ID_SHARP_HITTER";
        public const string achievement_mai_ka_laal = "ACHIEVEMENT_ID_MAI_KA_LAAL";
        public const string achievement_mohalle_ka_sartaj = "ACHIEVEMENT_ID_MOHALLE_KA_SARTAJ";
        public const string achievement_master_strokes = "ACHIEVEMENT_ID_MASTER_STROKES";
        public const string achievement_2nd_gully_captured = "ACHIEVEMENT_ID_2ND_GULLY_CAPTURED";
        public const string achievement_big_shopper = "ACHIEVEMENT_ID_BIG_SHOPPER";
        public const string leaderboard_total_runs_in_1_wicket_mode = "LEADERBOARD_ID_TOTAL_RUNS_IN_1_WICKET_MODE";
    }
}
