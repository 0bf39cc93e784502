/*
 * Exposes read-only strings for the app's name, version and platform, and for the name and version
 * combined.
 */
using System;
namespace CyleRa.Compete.Common
{
    public interface IAppVersionService
    {
        string AppName { get; }

        string Version { get; }

        string Platform { get; }

        string AppNameAndVersion { get; }
    }
}
