// Part of the Android stand-in (no Android counterpart): the app's resources. Names and ids come
// from the designer class (_Microsoft.Android.Resource.Designer.Resource) and android.R
// (Android.Resource); values and layouts come from the parts' own Android resource files.
// Mechanism: a part ships res files under Resources/ (layout/*.xml, values/*.xml) and embeds them:
//   <EmbeddedResource Include="Resources\**\*.xml" LogicalName="Resources/%(RecursiveDir)%(Filename)%(Extension)" />
// A layout id is turned into its name ("fragment_login") and the layout is the embedded
// "Resources/layout/fragment_login.xml" of any loaded assembly; values/*.xml files of all loaded
// assemblies are merged (string, color, integer, dimen, bool elements).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android.Content.Res
{
    internal static class ResourceTable
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly object gate = new object();
        static Dictionary<int, (string Type, string Name)> byId;
        static Dictionary<(string Type, string Name), int> byName;
        static readonly Dictionary<(string Type, string Name), string> values = new Dictionary<(string, string), string>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        /// <summary>android.R layouts the stand-in provides itself.</summary>
        static readonly Dictionary<string, string> frameworkLayouts = new Dictionary<string, string>
        {
            ["android:simple_spinner_item"] = "<TextView xmlns:android=\"http://schemas.android.com/apk/res/android\" android:id=\"@android:id/text1\" />",
            ["android:simple_spinner_drop_down_item"] = "<TextView xmlns:android=\"http://schemas.android.com/apk/res/android\" android:id=\"@android:id/text1\" />",
        };

        /// <summary>Framework values the stand-in provides (android.R.integer, android.R.string).</summary>
        static readonly Dictionary<(string Type, string Name), string> frameworkValues = new Dictionary<(string, string), string>
        {
            [("integer", "android:config_short_anim_time")] = "200",
            [("integer", "android:config_long_anim_time")] = "500",
            [("string", "android:ok")] = "OK",
            [("string", "android:cancel")] = "Cancel",
        };

        static void LoadIds()
        {
            lock (gate)
            {
                if (byId != null)
                    return;
                var ids = new Dictionary<int, (string, string)>();
                foreach (var nested in typeof(_Microsoft.Android.Resource.Designer.Resource).GetNestedTypes())
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                        ids[(int)field.GetRawConstantValue()] = (TypeName(nested.Name), field.Name);
                foreach (var nested in typeof(Android.Resource).GetNestedTypes())
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                        ids[(int)field.GetRawConstantValue()] = (TypeName(nested.Name), "android:" + Snake(field.Name));
                byName = ids.ToDictionary(p => p.Value, p => p.Key);
                byId = ids;
            }
        }

        /// <summary>The resource type as res files name it: Animation -> anim, Id -> id.</summary>
        static string TypeName(string nested) => nested == "Animation" ? "anim" : nested == "Dimension" ? "dimen" : nested.ToLowerInvariant();

        static string Snake(string name)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < name.Length; i++)
            {
                if (char.IsUpper(name[i]) && i > 0)
                    sb.Append('_');
                sb.Append(char.ToLowerInvariant(name[i]));
            }
            return sb.ToString();
        }

        /// <summary>The type and name of a resource id; throws <see cref="Resources.NotFoundException"/> for an unknown id.</summary>
        public static (string Type, string Name) Entry(int id)
        {
            LoadIds();
            return byId.TryGetValue(id, out var entry) ? entry : throw new Resources.NotFoundException($"Resource ID #0x{id:x}");
        }

        /// <summary>The id of a named resource ("android:" prefix for framework ones), 0 when there is none.</summary>
        public static int Identifier(string type, string name)
        {
            LoadIds();
            return byName.TryGetValue((type, name), out var id) ? id : 0;
        }

        /// <summary>Resolves a reference as layout XML writes it: "@+id/x", "@id/x", "@android:id/x", "@string/x".</summary>
        public static int Reference(string reference)
        {
            var body = reference.TrimStart('@', '+');
            var framework = body.StartsWith("android:", StringComparison.Ordinal);
            if (framework)
                body = body.Substring("android:".Length);
            var slash = body.IndexOf('/');
            var type = body.Substring(0, slash);
            var name = body.Substring(slash + 1);
            var id = Identifier(type, framework ? "android:" + name : name);
            return id != 0 ? id : throw new Resources.NotFoundException($"No resource {reference} in the designer class.");
        }

        /// <summary>The raw value of a string/color/integer/dimen/bool resource.</summary>
        public static string Value(int id)
        {
            var (type, name) = Entry(id);
            if (frameworkValues.TryGetValue((type, name), out var framework))
                return framework;
            lock (gate)
            {
                ScanAssemblies();
                if (values.TryGetValue((type, name), out var value))
                    return value;
            }
            throw new Resources.NotFoundException($"No value for {type}/{name} in the loaded parts' values/*.xml.");
        }

        /// <summary>The layout XML of a layout id.</summary>
        public static XElement Layout(int id)
        {
            var (type, name) = Entry(id);
            if (type != "layout")
                throw new Resources.NotFoundException($"Resource {type}/{name} is not a layout.");
            if (frameworkLayouts.TryGetValue(name, out var xml))
                return XElement.Parse(xml);
            foreach (var assembly in Loaded())
            {
                var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => Normalize(n) == "Resources/layout/" + name + ".xml");
                if (resource != null)
                    using (var stream = assembly.GetManifestResourceStream(resource))
                        return XDocument.Load(stream).Root;
            }
            throw new Resources.NotFoundException($"No layout/{name}.xml among the loaded parts' resources.");
        }

        static readonly HashSet<string> visited = new HashSet<string>();

        /// <summary>The app's assemblies: the loaded ones and, loaded now, every assembly they reference
        /// (a part's layouts and views are found before its code first runs).</summary>
        internal static IEnumerable<Assembly> Loaded()
        {
            lock (visited)
            {
                var pending = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
                while (pending.Count > 0)
                {
                    var assembly = pending.Dequeue();
                    if (!visited.Add(assembly.FullName))
                        continue;
                    foreach (var reference in assembly.GetReferencedAssemblies().Where(r => !visited.Contains(r.FullName)))
                    {
                        try
                        {
                            pending.Enqueue(Assembly.Load(reference));
                        }
                        catch (Exception e) when (e is System.IO.IOException || e is BadImageFormatException)
                        {
                        }
                    }
                }
            }
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic);
        }

        static string Normalize(string resourceName) => resourceName.Replace('\\', '/');

        static void ScanAssemblies()
        {
            foreach (var assembly in Loaded())
            {
                if (!scanned.Add(assembly))
                    continue;
                foreach (var resource in assembly.GetManifestResourceNames().Where(n => Normalize(n).StartsWith("Resources/values", StringComparison.Ordinal)))
                {
                    using (var stream = assembly.GetManifestResourceStream(resource))
                    {
                        foreach (var element in XDocument.Load(stream).Root.Elements())
                        {
                            var name = (string)element.Attribute("name");
                            if (name != null)
                                values[(element.Name.LocalName, name)] = element.Value;
                        }
                    }
                }
            }
        }

        /// <summary>Parses a dimension ("16dp", "12sp", "4px", "1pt") into pixels at the given density.</summary>
        public static float Dimension(string value, float density)
        {
            var number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            var amount = float.Parse(number, CultureInfo.InvariantCulture);
            var unit = value.Substring(number.Length);
            return unit == "px" ? amount : unit == "pt" ? amount * density * 160f / 72f : amount * density;
        }
    }
}
