// Stands in for Android.App.DatePickerDialog (Mono.Android): a dialog to pick a date; its Set
// button (button1) raises DateSet with the picked date.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
    [Register("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
    public class DatePickerDialog : AlertDialog
    {
        /// <summary>Makes the dialog on a date; <paramref name="monthOfYear"/> counts from 0, as in Android.</summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
            : base(context, new AlertParams(context, 0))
        {
            DatePicker = new DatePicker(context, new DateTime(year, monthOfYear + 1, dayOfMonth));
            Params.View = DatePicker;
            Params.Button(Content.DialogButtonType.Positive, context.Resources.GetString(Android.Resource.String.Ok),
                (s, e) => callBack?.Invoke(this, new DateSetEventArgs(DatePicker.Date)));
            Params.Button(Content.DialogButtonType.Negative, context.Resources.GetString(Android.Resource.String.Cancel), (EventHandler<DialogClickEventArgs>)null);
        }

        public DatePicker DatePicker { get; }

        /// <summary>Stands in for the arguments of DatePickerDialog's date-set event.</summary>
        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date)
            {
                Date = date;
            }

            public DateTime Date { get; }
        }
    }
}
