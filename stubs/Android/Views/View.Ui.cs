// Stands in for Android.Views.View (Mono.Android), the UI half: a view keeps its state (id,
// visibility, enabled, tag, background, layout params), raises Click when tapped, and finds
// views by id in its subtree. There is no measuring or drawing: sizes stay 0.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        EventHandler click;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public Context Context { get; }

        public Resources Resources => Context?.Resources ?? Resources.App;

        public virtual int Id { get; set; } = -1;

        public Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public virtual bool Selected { get; set; }

        public float Alpha { get; set; } = 1f;

        public float TranslationY { get; set; }

        public Drawable Background { get; set; }

        public ColorStateList BackgroundTintList { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int NextFocusDownId { get; set; } = -1;

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        /// <summary>The group holding this view; null while detached.</summary>
        public IViewParent Parent { get; internal set; }

        /// <summary>The window whose decor view this is (null for any other view).</summary>
        internal Window OwnerWindow { get; set; }

        /// <summary>The token of the window the view is in; null while it is in none.</summary>
        public Android.OS.IBinder WindowToken
        {
            get
            {
                View root = this;
                while (root.Parent is View parent)
                    root = parent;
                return root.OwnerWindow;
            }
        }

        /// <summary>Whether a layout pass was asked for since the view was made (the stand-in runs none).</summary>
        public bool IsLayoutRequested { get; private set; }

        /// <summary>The platform's own click listener (an alert's button); a Click subscriber replaces
        /// it, as setOnClickListener does in Android.</summary>
        internal Action ClickListener { get; set; }

        public event EventHandler Click
        {
            add
            {
                click += value;
                ClickListener = null;
                Clickable = true;
            }
            remove => click -= value;
        }

        /// <summary>A tap: runs the click handlers (or the platform listener). A disabled or hidden view
        /// takes no tap and answers false.</summary>
        public virtual bool PerformClick()
        {
            if (!Enabled || Visibility != ViewStates.Visible)
                return false;
            if (click != null)
            {
                click(this, EventArgs.Empty);
                return true;
            }
            if (ClickListener != null)
            {
                ClickListener();
                return true;
            }
            return false;
        }

        /// <summary>This view when its id matches; groups search their children too.</summary>
        public virtual View FindViewById(int id) => id != -1 && Id == id ? this : null;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>Runs the action on the UI thread: the stand-in runs it at once.</summary>
        public bool Post(Action action)
        {
            action();
            return true;
        }

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources.GetDrawable(resid, null);

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void RequestLayout() => IsLayoutRequested = true;

        /// <summary>The animation set to run on the view (the stand-in does not play it).</summary>
        public Animations.Animation Animation { get; private set; }

        public void StartAnimation(Animations.Animation animation) => Animation = animation;

        public void ClearAnimation() => Animation = null;

        /// <summary>Frees the drawing cache: the stand-in draws nothing, so it keeps none.</summary>
        public void DestroyDrawingCache()
        {
        }

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        protected virtual void OnFinishInflate()
        {
        }

        /// <summary>Places the children (the stand-in measures nothing, so a view has none to place).</summary>
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        internal void FinishInflate() => OnFinishInflate();

        /// <summary>Applies the layout attributes every view takes (id, visibility, enabled, size).</summary>
        internal virtual void ApplyAttributes(IAttributeSet attrs)
        {
            var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "id");
            if (id != null)
                Id = Content.Res.ResourceTable.Reference(id);
            switch (attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "visibility"))
            {
                case "gone":
                    Visibility = ViewStates.Gone;
                    break;
                case "invisible":
                    Visibility = ViewStates.Invisible;
                    break;
            }
            if (attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "enabled") == "false")
                Enabled = false;
            if (attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "clickable") is { } clickable)
                Clickable = clickable == "true";
            var width = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "layout_width");
            var height = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "layout_height");
            LayoutParameters = new ViewGroup.LayoutParams(Size(width), Size(height));
        }

        int Size(string value)
        {
            switch (value)
            {
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                default:
                    return (int)Content.Res.ResourceTable.Dimension(value, Resources.DisplayMetrics.Density);
            }
        }

        /// <summary>The id's resource name ("logInBtn"), or null for a view without a known id.</summary>
        public string IdName
        {
            get
            {
                if (Id == -1)
                    return null;
                try
                {
                    return Resources.GetResourceEntryName(Id);
                }
                catch (Resources.NotFoundException)
                {
                    return Id.ToString();
                }
            }
        }

        /// <summary>One line for a printed screen: type, id and state.</summary>
        public override string ToString()
        {
            var line = GetType().Name + (IdName != null ? "#" + IdName : "");
            if (!Enabled)
                line += " [disabled]";
            if (Visibility != ViewStates.Visible)
                line += " [" + Visibility.ToString().ToLowerInvariant() + "]";
            return line;
        }
    }
}
