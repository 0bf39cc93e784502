using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Mobile.AppStyle.Droid
{
    /// <summary>
    /// Implement the ListBottomDetector into a list view to listen for the end of the list event. 
    /// Use this to enable loading an expandable list.
    /// </summary>
    public class ListBottomDetector : RecyclerView.OnScrollListener
    {
        /// <summary>
        /// Minimum time in seconds between each trigger for the event that loading is done.
        /// Set the trigger to 0 to have as many events as possible firing. 
        /// </summary>
        public int MinSecondsBetweenEvent
        {
            // Negative values are ignored, so the interval stays at the last valid setting.
            get => _minSecondsBetweenEvent;
            set
            {
                if (value >= 0)
                {
                    _minSecondsBetweenEvent = value;
                }
            }
        }
        int _minSecondsBetweenEvent = 1;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first bottom hit always fires.
        /// </summary>
        DateTime _nextBottomLoadTime;

        public event EventHandler OnScrollToBottomEvent;

        public ListBottomDetector()
        {
            
        }
        
        /// <summary>
        /// Bind the listener onto the recycler view.
        /// </summary>
        public ListBottomDetector(RecyclerView recyclerView)
        {
            // This constructor replaces any layout manager already on the list with a vertical
            // LinearLayoutManager.
            var layoutManager = new LinearLayoutManager(recyclerView.Context);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.AddOnScrollListener(this);
        }

        [SuppressMessage("ReSharper", "RedundantJumpStatement")]
        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            // Only downward scrolls count, so scrolling back up at the end fires nothing.
            if (dy <= 0) return;
            
            var visibleItemCount = recyclerView.ChildCount;
            // Throws if no adapter is set yet.
            var totalItemCount = recyclerView.GetAdapter().ItemCount;
            var layoutManager = recyclerView.GetLayoutManager();

            if(!(layoutManager is LinearLayoutManager linearLayout)) return;

            var firstVisibleItemPosition = linearLayout.FindFirstVisibleItemPosition();

            // If we have reached the end of the list, and been past the set interval
            if (visibleItemCount + firstVisibleItemPosition >= totalItemCount)
            {
                OnScrollToBottom();
            }
        }
        
        protected void OnScrollToBottom()
        {   
            // With the default of 1 second, repeated bottom hits fire at most once per second; 0
            // still blocks hits within the same timestamp.
            if (DateTime.Now <= _nextBottomLoadTime) return;
            _nextBottomLoadTime = DateTime.Now.AddSeconds(MinSecondsBetweenEvent);
            OnScrollToBottomEvent?.Invoke(null, null);
        }
    }
}
