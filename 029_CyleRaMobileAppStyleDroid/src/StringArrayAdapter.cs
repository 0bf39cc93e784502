/*
 * Spinner adapters that read their items from a replaceable Data list rather than from
 * ArrayAdapter's own storage. SimpleTextAdapter inflates one layout for the closed spinner and
 * another for the drop-down, reuses recycled views, and asks subclasses for each row's text.
 * StringArrayAdapter returns the string itself. The defaults are the platform's simple spinner
 * layouts.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Runtime;

namespace CyleRa.Mobile.AppStyle.Droid
{
	public class StringArrayAdapter : SimpleTextAdapter<string>
	{
		public StringArrayAdapter(Context context, IList<string> data = null) : base(context, global::Android.Resource.Layout.SimpleSpinnerItem, global::Android.Resource.Layout.SimpleSpinnerDropDownItem, data) { }
		public StringArrayAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<string> data = null) : base(context, spinnerViewResId, itemViewResId, data)
		{ }

		protected override string GetItemText(int position) => Data[position];
	}

	public abstract class SimpleTextAdapter<T> : ArrayAdapter
	{
		#region Fields 

		readonly int spinnerViewResId;
		readonly int itemViewResId;
		readonly LayoutInflater layoutInflater;

		#endregion

		/// <summary>
		/// The setter does not notify the adapter, so a spinner on screen picks up a new list only
		/// when it next reads Count and binds rows.
		/// </summary>
		public IList<T> Data { get; set; }

		protected SimpleTextAdapter(Context context, IList<T> data)
			: this(context, global::Android.Resource.Layout.SimpleSpinnerItem, global::Android.Resource.Layout.SimpleSpinnerDropDownItem, data)
		{ }

		protected SimpleTextAdapter(Context context, int spinnerViewResId, int itemViewResId, IList<T> data = null)
			: base(context, spinnerViewResId)
		{
			this.itemViewResId = itemViewResId;
			this.spinnerViewResId = spinnerViewResId;
			this.layoutInflater = LayoutInflater.From(context);

			Data = data;
		}

		/// <summary>
		/// A null Data list reports zero items.
		/// </summary>
		public override int Count => Data?.Count ?? 0;
		public override long GetItemId(int position) => position;
		/// <summary>
		/// Reads Data, not the base list; an item that is not a Java object gives null.
		/// </summary>
		public override Java.Lang.Object GetItem(int position) => Data[position] as Java.Lang.Object;

		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			return BindView(position, convertView, parent, itemViewResId);
		}

		View BindView(int position, View view, ViewGroup parent, int layoutResId)
		{
			if (view == null)
			{
				view = layoutInflater.Inflate(layoutResId, parent, false);
			}

			// Both layouts must have a TextView as their root; BindView casts the view and writes
			// the text without checking.
			var textView = view as TextView;
			textView.Text = GetItemText(position);

			return view;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return BindView(position, convertView, parent, spinnerViewResId);
		}

		protected abstract string GetItemText(int position);
	}

}
