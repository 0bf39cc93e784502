/*
 * Drives a stepper for a handicap value. Plus and minus views change a float Value in steps; the
 * value is clamped to MinValue..MaxValue, passed through ResourceUtil.DecimateHandicapValue, and
 * shown in a label with one decimal. The constructor looks up all child views from a given view
 * and wires both click handlers to OnUserAction, which goes through DeltaValue. Assigning Value
 * directly updates the UI without raising OnValueChanged, while button steps and range changes
 * that move the value do raise it.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyleRa.Mobile.AppStyle.Droid;
using CyleRa.Mobile.Social.Droid.ProfileScreen.Util;
using CyleRa.Social.ViewModels.ProfileScreen.Util;

namespace CyleRa.Mobile.Social.Droid.ProfileScreen.Views
{
    [Obsolete("Use `HandicapView` instead")]
    public class HandicapSliderView
    {
        private const int SliderMin = 0;
        private const int SliderMax = 1000;
        private const int SliderRange = 1000;

        /// <summary>
        /// Receives the new Value after a step, or after a range change moves the value. Assigning
        /// Value directly does not invoke it.
        /// </summary>
        public Action<float> OnValueChanged;


        private float _value = 0;
        public float Value
        {
            get
            {
                return _value;
            }
            set
            {
                SetValue(value);
                UpdateTextUi();
                UpdateSliderUi();
            }
        }

        private float _minValue = 0;
        public float MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // Clamping against the other bound keeps MinValue at or below MaxValue. The
                // current value is then re-clamped into the new range.
                _minValue = Math.Min(Round(value), _maxValue);
                UpdateValueAfterRangeChange();
            }
        }

        private float _maxValue = 1;
        public float MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = Math.Max(Round(value), _minValue);
                UpdateValueAfterRangeChange();
            }
        }

        private float _valueStepAmount = 0.1f;
        public float ValueStepAmount
        {
            get
            {
                return _valueStepAmount;
            }
            set
            {
                _valueStepAmount = Round(value);
            }
        }

        public TextView StaticLabel { get; set; }

        public TextView ValueLabel { get; set; }

        public View IncreaseValueView { get; set; }

        public View DecreaseValueView { get; set; }

        public ImageView IncreaseValueImage { get; set; }

        public ImageView DecreaseValueImage { get; set; }





        /// <summary>
        /// The given view must contain all six ids, because the label, the images and the click
        /// targets are used straight away.
        /// </summary>
        public HandicapSliderView(View view)
        {
            StaticLabel = view.FindViewById<TextView>(Resource.Id.handicapStaticLabel);
            ValueLabel = view.FindViewById<TextView>(Resource.Id.handicapValueLabel);
            IncreaseValueView = view.FindViewById<View>(Resource.Id.handicapIncreaseValueView);
            DecreaseValueView = view.FindViewById<View>(Resource.Id.handicapDecreaseValueView);
            IncreaseValueImage = view.FindViewById<ImageView>(Resource.Id.handicapIncreaseValueImage);
            DecreaseValueImage = view.FindViewById<ImageView>(Resource.Id.handicapDecreaseValueImage);

            StaticLabel.Text = CyleRa.Social.ViewModels.ProfileScreen.Util.Resource.HandicapIndex;

            var imageTintColorId = Resource.Color.golf_new_blue;
            IncreaseValueImage.TintDrawable(imageTintColorId);
            DecreaseValueImage.TintDrawable(imageTintColorId);

            IncreaseValueView.Click += OnUserAction;
            DecreaseValueView.Click += OnUserAction;
        }


        protected void UpdateTextUi()
        {
            // Negative values are shown with a plus sign and their magnitude: -2.4 becomes "+2.4",
            // while 5 becomes "5.0".
            if (Value >= 0)
            {
                ValueLabel.Text = $"{Value:0.0}";
            }
            else
            {
                ValueLabel.Text = $"+{Math.Abs(Value):0.0}";
            }
        }

        protected void UpdateSliderUi()
        {
            var valuePercentage = Math.Abs((Value - MinValue) / ValueRange);
        }

        /// <summary>
        /// If the new bounds leave Value outside them, Value is pulled to the nearest bound and
        /// OnValueChanged fires. A value already inside the range stays where it is and fires
        /// nothing.
        /// </summary>
        protected void UpdateValueAfterRangeChange()
        {
            var constrainedValue = Constrain(Value);

            if (!Equals(constrainedValue, Value))
            {
                SetValue(constrainedValue);
                TriggerValueChanged();
                UpdateTextUi();
            }

            UpdateSliderUi();
        }

        protected virtual void OnSliderValueChanged(object sender, EventArgs args)
        {
            TriggerValueChanged();
            UpdateTextUi();
        }

        /// <summary>
        /// Both buttons share this handler and are told apart by reference.
        /// </summary>
        protected virtual void OnUserAction(object sender, EventArgs args)
        {
            if (sender == IncreaseValueView)
            {
                DeltaValue(ValueStepAmount);
            }
            else if (sender == DecreaseValueView)
            {
                DeltaValue(-ValueStepAmount);
            }
        }

        /// <summary>
        /// At a bound the step is absorbed. With Value 1, MaxValue 1 and a step of 0.1,
        /// Constrain(1.1) gives 1, which equals Value, so nothing changes and no event fires.
        /// </summary>
        protected virtual void DeltaValue(float delta)
        {
            var constrainedValue = Constrain(Value + delta);

            if (!Equals(constrainedValue, Value))
            {
                Value = constrainedValue;
                TriggerValueChanged();
            }
        }

        protected virtual void TriggerValueChanged()
        {
            OnValueChanged?.Invoke(Value);
        }


        /// <summary>
        /// Clamps first, then rounds with DecimateHandicapValue.
        /// </summary>
        private void SetValue(float v) => _value = Round(Constrain(v));

        private float ValueRange => MaxValue - MinValue;

        /// <summary>
        /// float.Epsilon is the smallest positive float, so this holds only when both values are
        /// identical.
        /// </summary>
        private bool Equals(float a, float b) => Math.Abs(a - b) < float.Epsilon;

        private float Constrain(float v) => Math.Min(_maxValue, Math.Max(_minValue, v));

        private float Round(float v) => ResourceUtil.DecimateHandicapValue(v);

    }
}
