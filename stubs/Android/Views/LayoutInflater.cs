// Stands in for Android.Views.LayoutInflater (Mono.Android): builds views from a part's layout
// XML (see ResourceTable for where layouts come from). An element's name picks the view type by
// its Java name ([Register]: "TextView" -> android/widget/TextView,
// "com.google.android.material.textfield.TextInputLayout") or, for the app's own views, by the
// managed full name (case-insensitive); the view gets (Context, IAttributeSet) or (Context).
// <include layout="@layout/x"/> and a <merge> root are supported.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<Assembly> indexed = new HashSet<Assembly>();

        LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public static LayoutInflater FromContext(Context context) => From(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the layout; attached to <paramref name="root"/> (and root returned) when asked.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = ResourceTable.Layout(resource);
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(xml, root);
                return root;
            }
            var view = Create(xml);
            // When attachToRoot is false, a non-null root is ignored here, whereas Android still
            // uses the root's LayoutParams for the returned view.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                // Only android:id carries over from <include> here. Android also applies the
                // include's layout_* attributes and visibility to the included view.
                var included = Inflate(ResourceTable.Reference((string)element.Attribute("layout")), null, false);
                var id = (string)element.Attribute(XNamespace.Get(XmlAttributeSet.AndroidNamespace) + "id");
                if (id != null)
                    included.Id = ResourceTable.Reference(id);
                return included;
            }
            var type = ViewType(element.Name.LocalName);
            var attrs = new XmlAttributeSet(element);
            // Android only uses the (Context, AttributeSet) constructor. The fallback to a
            // (Context) constructor exists only in this stub.
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo withAttrs
                ? withAttrs.Invoke(new object[] { Context, attrs })
                : type.GetConstructor(new[] { typeof(Context) })?.Invoke(new object[] { Context })
                    ?? throw new InvalidOperationException($"{type.FullName} has no (Context[, IAttributeSet]) constructor to inflate <{element.Name.LocalName}>."));
            view.ApplyAttributes(attrs);
            if (view is ViewGroup group)
                AddChildren(element, group);
            view.FinishInflate();
            return view;
        }

        void AddChildren(XElement element, ViewGroup group)
        {
            // <requestFocus> and <tag> are dropped here, while Android uses them to give the
            // parent focus or a tag.
            foreach (var child in element.Elements().Where(e => e.Name.LocalName != "requestFocus" && e.Name.LocalName != "tag"))
                group.AddView(Create(child));
        }

        /// <summary>The view type an element name stands for.</summary>
        static Type ViewType(string name)
        {
            var candidates = name.Contains('.')
                ? new[] { name.Replace('.', '/'), name }
                : new[] { "android/widget/" + name, "android/view/" + name, "android/webkit/" + name };
            lock (gate)
            {
                for (var pass = 0; pass < 2; pass++)
                {
                    foreach (var candidate in candidates)
                        if (types.TryGetValue(candidate, out var type))
                            return type;
                    Index();
                }
            }
            throw new InvalidOperationException($"No view type for layout element <{name}>.");
        }

        static void Index()
        {
            var android = typeof(View).Assembly;
            foreach (var assembly in ResourceTable.Loaded().Where(a => indexed.Add(a) && (a == android || a.GetReferencedAssemblies().Any(r => r.Name == android.GetName().Name))).ToList())
            {
                Type[] all;
                try
                {
                    all = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    all = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in all.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (register != null)
                        types[register.Name] = type;
                    types[type.FullName] = type;
                }
            }
        }
    }
}
