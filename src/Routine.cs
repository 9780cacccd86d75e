/// <summary>
/// Named by BotInterface only; nothing here uses a member of it.
/// </summary>
public class Routine
{
}
