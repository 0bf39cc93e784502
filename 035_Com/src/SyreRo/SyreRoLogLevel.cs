/*
 * Numbers the log levels in declared order, from None = 0 to Trace = 5.
 */
namespace SyreRo;

public enum SyreRoLogLevel
{
    None = 0,

    Error,

    Warn,

    Info,

    Debug,

    Trace
}
