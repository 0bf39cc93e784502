/*
 * Icons for rows on the competition detail screen, from position through info.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public enum CompDetailIcon
    {
        Position,
        Public,
        Private,
        Players,
        Money,
        Format,
        Info
    }
}
