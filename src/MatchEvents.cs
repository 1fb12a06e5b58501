/// <summary>
/// Holds the Messenger event names shared by MatchManagerScript and LoseScript, plus the
/// delivered-ball payload, whose runs, balls and wickets are fixed by its constructor.
/// </summary>
public class MatchEvents
{
    public const string BALL_DELIVERED = "initscore";
    public const string MATCH_RESULT = "matchresult";
}
public class BallDeliveredEvent : GameEvent
{
    public int runsScored { get; private set; }

    public int ballsBowled { get; private set; }

    public int wicketsAvailable { get; private set; }

    public BallDeliveredEvent(int runsScored, int ballsBowled, int wicketsAvailable)
    {
        this.runsScored = runsScored;
        this.ballsBowled = ballsBowled;
        this.wicketsAvailable = wicketsAvailable;
    }
}
