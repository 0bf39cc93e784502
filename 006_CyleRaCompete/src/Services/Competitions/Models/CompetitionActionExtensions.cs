/*
 * True only when every bit of option is set in action; a zero option always matches.
 */
using CyleRa.Compete.Services.Competitions.Models;

namespace CyleRa.Compete.Services.Competitions.Models
{
    public static class CompetitionActionExtensions
    {
        public static bool HasOption(this CompetitionAction action, CompetitionAction option)
        {
            return (action & option) == option;
        }
    }
}
