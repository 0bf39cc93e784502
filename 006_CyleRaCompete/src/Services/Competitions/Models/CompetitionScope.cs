/*
 * Byte-backed scope filter whose values start at 1, so default(CompetitionScope), which is 0,
 * matches neither member.
 */
namespace CyleRa.Compete.Services.Competitions.Models
{
    public enum CompetitionScope : byte
    {
        PastOrCompleted = 1,
        CurrentOrFuture = 2
    }
}
