using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

/// <summary>
/// The watch's program (CyleRa.Compete.Watch) on the host in a process of its own, as on its own
/// device (both programs keep static state): commands go to its standard input, its screens are
/// read from what it prints. Its caches are fresh, as on a newly paired watch.
/// </summary>
internal sealed class WatchProgram : IDisposable
{
    private readonly Process process;
    private readonly List<string> lines = new List<string>();
    private readonly List<string> errors = new List<string>();

    private WatchProgram()
    {
        var folder = AppContext.BaseDirectory;
        var start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        start.ArgumentList.Add(Path.Combine(folder, "Android.Host.dll"));
        start.ArgumentList.Add(Path.Combine(folder, "CyleRa.Compete.Watch.dll"));
        var caches = Path.Combine(Path.GetTempPath(), "cylera-watch-" + Guid.NewGuid().ToString("N"));
        start.Environment["CYLERA_DEVICE_CACHE_DIR"] = Path.Combine(caches, "device");
        start.Environment["CYLERA_CACHE_DIR"] = Path.Combine(caches, "blobs");
        process = Process.Start(start);
        process.OutputDataReceived += (s, e) => Add(lines, e.Data);
        process.ErrorDataReceived += (s, e) => Add(errors, e.Data);
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    /// <summary>Starts the watch's program on the link the phone's program listens on.</summary>
    public static WatchProgram Start() => new WatchProgram();

    public void Send(string command)
    {
        process.StandardInput.WriteLine(command);
        process.StandardInput.Flush();
    }

    /// <summary>Waits (up to 30 s, as the phone's waits do) until the screen shows the text; that screen.</summary>
    public string Until(string text)
    {
        var shown = string.Empty;
        var deadline = DateTime.UtcNow.AddSeconds(30);
        while (DateTime.UtcNow < deadline)
        {
            shown = Look();
            if (shown.Contains(text, StringComparison.Ordinal))
            {
                return shown;
            }

            Thread.Sleep(100);
        }

        throw new TimeoutException($"The watch did not show {text} in time. Last screen:\n{shown}\n{string.Join("\n", Copy(errors))}");
    }

    /// <summary>The screen the watch printed last, once it has printed it whole (it reads the next line).</summary>
    private string Look()
    {
        var seen = Count("commands:");
        Send("look");
        for (var i = 0; i < 300 && Count("commands:") == seen; i++)
        {
            Thread.Sleep(100);
        }

        var printed = Copy(lines);
        var end = printed.FindLastIndex(l => l.StartsWith("commands:", StringComparison.Ordinal));
        var begin = end < 0 ? -1 : printed.FindLastIndex(end, l => l == "----");
        return begin < 0 ? string.Join("\n", printed.Concat(Copy(errors))) : string.Join("\n", printed.Skip(begin).Take(end - begin));
    }

    private int Count(string prefix) => Copy(lines).Count(l => l.StartsWith(prefix, StringComparison.Ordinal));

    private static List<string> Copy(List<string> from)
    {
        lock (from)
        {
            return from.ToList();
        }
    }

    private static void Add(List<string> to, string line)
    {
        if (line != null)
        {
            lock (to)
            {
                to.Add(line);
            }
        }
    }

    public void Dispose()
    {
        try
        {
            Send("quit");
        }
        catch (IOException)
        {
        }

        if (!process.WaitForExit(10000))
        {
            process.Kill(true);
        }

        process.Dispose();
    }
}
