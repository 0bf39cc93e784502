/*
 * Holds one DebugConsole, created in the static constructor, that auto-scoring code can share
 * through Shared.
 */
using CyleRa.Compete.Services.Debugging;

namespace CyleRa.Compete.Services.AutoScoring.Debug
{
    public static class AutoScoreConsole
    {
        public static DebugConsole Shared { get; private set; }

        static AutoScoreConsole()
        {
            Shared = new DebugConsole();
        }
    }
}
