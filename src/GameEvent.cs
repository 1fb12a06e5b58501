/// <summary>
/// Base of the payloads sent through the Messenger.
/// </summary>
public class GameEvent
{
}
