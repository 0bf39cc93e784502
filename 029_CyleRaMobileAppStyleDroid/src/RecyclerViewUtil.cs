/*
 * Gives a RecyclerView a vertical list default: a LinearLayoutManager when none is set, plus a
 * divider that matches the manager's orientation.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public static class RecyclerViewUtil
    {
        public static Action<RecyclerView> SetupBasicListStyle = recyclerView =>
        {
            var layoutManager = recyclerView.GetLayoutManager();
            if (layoutManager == null)
            {
                layoutManager = new LinearLayoutManager(recyclerView.Context);
                recyclerView.SetLayoutManager(layoutManager);
            }

            if (layoutManager is LinearLayoutManager linearLayoutManager)
            {
                var decorator = new DividerItemDecoration(recyclerView.Context, linearLayoutManager.Orientation);
                // Each call adds another decoration, so running this twice on one list draws
                // doubled dividers.
                recyclerView.AddItemDecoration(decorator);
            }
        };
    }
}
