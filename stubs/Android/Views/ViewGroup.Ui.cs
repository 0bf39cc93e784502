// Stands in for Android.Views.ViewGroup (Mono.Android), the UI half: a view holding child views.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public abstract partial class ViewGroup : IViewParent
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        /// <summary>Adds a child at an index (-1: last); a child with a parent already is refused, as in Android.</summary>
        public virtual void AddView(View child, int index)
        {
            // A null child fails here with NullReferenceException, where Android throws
            // IllegalArgumentException; a child that already has a parent gets
            // InvalidOperationException here rather than Android's IllegalStateException.
            if (child.Parent != null)
                throw new System.InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            // An index past the child count appends here, where Android throws
            // IndexOutOfBoundsException.
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
        }

        public void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child, -1);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public override View FindViewById(int id)
        {
            var found = base.FindViewById(id);
            for (var i = 0; found == null && i < children.Count; i++)
                found = children[i].FindViewById(id);
            return found;
        }

        /// <summary>Stands in for ViewGroup.LayoutParams: a child's requested size.</summary>
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;

            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        /// <summary>Stands in for ViewGroup.MarginLayoutParams: a size with margins.</summary>
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int MarginEnd { get; set; }
        }
    }
}
