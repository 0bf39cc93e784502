/*
 * Exception type that carries no message or inner exception.
 */
namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public class CompetitionNotFoundException : System.Exception
    {
        public CompetitionNotFoundException() { }
    }
}
