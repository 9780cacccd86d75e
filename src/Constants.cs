/// <summary>
/// Build settings. BOT_TYPE is the enemy this build is made for; it picks the ad ids.
/// </summary>
public static class Constants
{
    public static BotType BOT_TYPE = BotType.Clown;
}
