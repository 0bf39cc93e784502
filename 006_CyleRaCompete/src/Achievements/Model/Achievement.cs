namespace CyleRa.Compete.Achievements.Model
{
    /// <summary>
    /// An achievement a golfer unlocked; the app lists them but reads no detail of one yet.
    /// </summary>
    public class Achievement
    {
    }
}
