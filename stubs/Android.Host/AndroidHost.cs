// Stands in for what Android does to run an app (the package installer, the launcher, the screen and
// the touch input): it loads the app head's assembly, reads its AndroidManifest.xml, creates its
// Application and launcher activity through the stand-in's Instrumentation (which runs their
// lifecycle), prints the windows on screen as view trees (type#id "text", a plain colour background as
// "(background #aarrggbb)"; again when a window opens or closes while it waits for a line) and takes
// "tap <id>" (a view that is not clickable passes the tap to the clickable view it is in),
// "type <id> <text>" (a spinner: the item's position), "swipe <id> left|right" (a list's row),
// "follow <id> <url>" (a link followed in a web view), "back" and "quit" lines, ids by name or
// number. Commands reach the top window only; "<id>#<n>" is the n-th (from 0) view of that id in it,
// where rows repeat one id. What reaches the device from outside: "open <link>" (an app link: the VIEW
// intent goes to the activity whose intent filter takes the link's scheme and host, else to the
// browser), "notification <json>" (the user taps a push notification: the launcher gets the JSON
// object's entries as its intent's extras, as Firebase delivers a message's data) and "motion [<file>]"
// (the golfer moves the device as the recording the setting names, or that file, from now). A running
// activity whose launch mode is singleTask or singleInstance (or singleTop, on top) gets a new intent in
// OnNewIntent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Android.Host
{
    public static class AndroidHost
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Android.Host <path to the app head's assembly>");
                return 2;
            }

            return Run(Path.GetFullPath(args[0]), Console.In, Console.Out);
        }

        /// <summary>
        /// Runs the app until it has no activity left or "quit" is read; 0 when it ended so.
        /// </summary>
        public static int Run(string headAssemblyPath, TextReader input, TextWriter screen)
        {
            var head = Load(headAssemblyPath);
            using var manifestStream = head.GetManifestResourceStream("AndroidManifest.xml")
                ?? throw new InvalidOperationException("The head embeds no AndroidManifest.xml.");
            var manifest = XDocument.Load(manifestStream).Root;
            var application = manifest.Element("application");
            var launcher = application.Elements("activity").Single(a => a.Descendants("category").Any(c => (string)c.Attribute(AndroidNs + "name") == "android.intent.category.LAUNCHER"));

            var instrumentation = new Instrumentation((string)manifest.Attribute("package"), (string)manifest.Attribute(AndroidNs + "versionName"));
            var app = instrumentation.NewApplication(ManifestType(head, application, typeof(Application)));
            instrumentation.CallApplicationOnCreate(app);
            instrumentation.StartActivitySync(new Intent(app, ManifestType(head, launcher, null)));

            while (instrumentation.Activities.Count > 0)
            {
                Print(instrumentation, screen);
                var line = ReadLine(instrumentation, input, screen);
                if (line == null)
                {
                    return 1;
                }

                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                var command = words.FirstOrDefault();
                try
                {
                    if (command == "quit")
                    {
                        foreach (var activity in instrumentation.Activities.Reverse())
                        {
                            instrumentation.RunOnMainSync(activity.Finish);
                        }
                    }
                    else if (command == "back")
                    {
                        instrumentation.SendBackSync();
                    }
                    else if (command == "tap" && words.Length == 2)
                    {
                        instrumentation.RunOnMainSync(() =>
                        {
                            // As a touch does, a tap on a view that is not clickable goes to the clickable view it is in.
                            var view = Find(instrumentation, words[1]);
                            var around = view.Clickable ? null : Around(view).FirstOrDefault(v => v.Clickable);
                            if (!view.PerformClick() && around?.PerformClick() != true)
                            {
                                screen.WriteLine("(nothing happens)");
                            }
                        });
                    }
                    else if (command == "type" && words.Length == 3)
                    {
                        instrumentation.RunOnMainSync(() =>
                        {
                            // A spinner takes the position of the item to pick.
                            if (Find(instrumentation, words[1]) is Spinner spinner)
                            {
                                spinner.SetSelection(int.Parse(words[2]));
                            }
                            else
                            {
                                ((TextView)Find(instrumentation, words[1])).Text = words[2];
                            }
                        });
                    }
                    else if (command == "swipe" && words.Length == 3 && (words[2] == "left" || words[2] == "right"))
                    {
                        instrumentation.RunOnMainSync(() =>
                        {
                            if (!Swipe(Find(instrumentation, words[1]), words[2] == "left" ? ItemTouchHelper.Left : ItemTouchHelper.Right))
                            {
                                screen.WriteLine("(nothing happens)");
                            }
                        });
                    }
                    else if (command == "follow" && words.Length == 3)
                    {
                        instrumentation.RunOnMainSync(() => ((Android.Webkit.WebView)Find(instrumentation, words[1])).FollowLink(words[2]));
                    }
                    else if (command == "open" && words.Length == 2)
                    {
                        var link = new System.Uri(words[1]);
                        var target = application.Elements("activity").FirstOrDefault(a => Takes(a, link));
                        var view = new Intent(app, target == null ? null : ManifestType(head, target, null)) { Action = Intent.ActionView, Data = Android.Net.Uri.Parse(words[1]) };
                        if (target == null)
                        {
                            app.StartActivity(view);
                            screen.WriteLine("(no activity takes the link: the browser opens it)");
                        }
                        else
                        {
                            Deliver(instrumentation, target, view);
                        }
                    }
                    else if (command == "notification" && words.Length > 1)
                    {
                        var tapped = new Intent(app, ManifestType(head, launcher, null));
                        foreach (var entry in JsonDocument.Parse(line.Trim().Substring(command.Length)).RootElement.EnumerateObject())
                        {
                            tapped.PutExtra(entry.Name, entry.Value.ValueKind == JsonValueKind.String ? entry.Value.GetString() : entry.Value.GetRawText());
                        }

                        Deliver(instrumentation, launcher, tapped);
                    }
                    else if (command == "motion")
                    {
                        Android.Hardware.SensorManager.PlayMotion(words.Length > 1 ? line.Trim().Substring(command.Length).Trim() : null);
                    }
                    else
                    {
                        screen.WriteLine("commands: tap <id> | type <id> <text> | swipe <id> left|right | follow <id> <url> | open <link> | notification <json> | motion [<file>] | back | quit");
                    }
                }
                catch (Exception ex) when (ex is InvalidOperationException || ex is InvalidCastException || ex is FormatException || ex is JsonException || ex is IOException)
                {
                    screen.WriteLine(ex.Message);
                }
            }

            return 0;
        }

        /// <summary>
        /// Loads the head beside this program, its dependencies from its own folder.
        /// </summary>
        private static Assembly Load(string path)
        {
            var folder = Path.GetDirectoryName(path);
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                var candidate = Path.Combine(folder, name.Name + ".dll");
                return File.Exists(candidate) ? context.LoadFromAssemblyPath(candidate) : null;
            };
            return Assembly.Load(AssemblyName.GetAssemblyName(path));
        }

        /// <summary>
        /// The class a manifest element names by its Java name (its [Register] name) or .NET name.
        /// </summary>
        private static Type ManifestType(Assembly head, XElement element, Type fallback)
        {
            var name = (string)element.Attribute(AndroidNs + "name");
            return name == null ? fallback : head.GetTypes().Single(t => t.FullName == name || t.GetCustomAttribute<RegisterAttribute>(false)?.Name.Replace('/', '.') == name);
        }

        /// <summary>
        /// Whether an activity's intent filters take a VIEW intent for the link (its scheme and host).
        /// </summary>
        private static bool Takes(XElement activity, System.Uri link)
        {
            string Name(XElement element, string attribute) => (string)element.Attribute(AndroidNs + attribute);
            return activity.Elements("intent-filter").Any(filter => filter.Elements("action").Any(a => Name(a, "name") == Intent.ActionView)
                && filter.Elements("data").Any(d => Name(d, "scheme") == link.Scheme) && filter.Elements("data").Any(d => Name(d, "host") == link.Host));
        }

        /// <summary>
        /// Starts the manifest's activity for the intent, or hands the intent to its running instance when the
        /// activity's launch mode says so.
        /// </summary>
        private static void Deliver(Instrumentation instrumentation, XElement activity, Intent intent)
        {
            var mode = (string)activity.Attribute(AndroidNs + "launchMode");
            var running = instrumentation.Activities.LastOrDefault(a => a.GetType() == intent.ComponentType);
            if (running != null && (mode == "singleTask" || mode == "singleInstance" || (mode == "singleTop" && running == instrumentation.Activities.Last())))
            {
                instrumentation.NewIntentSync(running, intent);
            }
            else
            {
                instrumentation.StartActivitySync(intent);
            }
        }

        /// <summary>
        /// The view of that id ("name", "android:name" or a number; "#n" the n-th of that id) in the top window.
        /// </summary>
        private static View Find(Instrumentation instrumentation, string id)
        {
            var app = instrumentation.Application;
            var hash = id.LastIndexOf('#');
            var position = hash > 0 && int.TryParse(id.Substring(hash + 1), out var n) ? n : 0;
            var name = hash > 0 ? id.Substring(0, hash) : id;
            var number = int.TryParse(name, out var value) ? value
                : name.StartsWith("android:", StringComparison.Ordinal) ? app.Resources.GetIdentifier(name.Substring(8), "id", "android")
                : app.Resources.GetIdentifier(name, "id", app.PackageName);
            var top = instrumentation.Windows.LastOrDefault()?.DecorView;
            return (top == null ? Enumerable.Empty<View>() : Tree(top)).Where(v => v.Id == number).Skip(position).FirstOrDefault()
                ?? throw new InvalidOperationException($"No view {id} on screen.");
        }

        /// <summary>
        /// The view and the views under it, in the order they are printed.
        /// </summary>
        private static IEnumerable<View> Tree(View view)
        {
            yield return view;
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in Tree(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// The views the view is in, nearest first.
        /// </summary>
        private static IEnumerable<View> Around(View view)
        {
            for (var parent = view.Parent as View; parent != null; parent = parent.Parent as View)
            {
                yield return parent;
            }
        }

        /// <summary>
        /// Swipes the list row that holds the view; true when the list took the swipe.
        /// </summary>
        private static bool Swipe(View view, int direction)
        {
            for (var row = view; row != null; row = row.Parent as View)
            {
                if (row.Parent is RecyclerView list)
                {
                    var position = Enumerable.Range(0, list.ChildCount).First(i => list.GetChildAt(i) == row);
                    return list.Swipe(position, direction);
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the next command; a window that opens or closes meanwhile (a sheet or an alert shown once a load
        /// ends) is printed, as the user sees it come.
        /// </summary>
        private static string ReadLine(Instrumentation instrumentation, TextReader input, TextWriter screen)
        {
            var read = System.Threading.Tasks.Task.Run(input.ReadLine);
            var windows = instrumentation.Windows.Count;
            while (!((IAsyncResult)read).AsyncWaitHandle.WaitOne(250))
            {
                if (instrumentation.Windows.Count != windows)
                {
                    windows = instrumentation.Windows.Count;
                    Print(instrumentation, screen);
                }
            }

            return read.GetAwaiter().GetResult();
        }

        private static void Print(Instrumentation instrumentation, TextWriter screen)
        {
            instrumentation.RunOnMainSync(() =>
            {
                screen.WriteLine("----");
                foreach (var window in instrumentation.Windows)
                {
                    Print(window.DecorView, 0, screen);
                }
            });
            screen.Flush();
        }

        private static void Print(View view, int depth, TextWriter screen)
        {
            screen.WriteLine(new string(' ', depth * 2) + view + (view.Background is Android.Graphics.Drawables.ColorDrawable fill ? " (background " + fill.Color + ")" : ""));
            if (view is ViewGroup group && view.Visibility != ViewStates.Gone)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    Print(group.GetChildAt(i), depth + 1, screen);
                }
            }
        }
    }
}
