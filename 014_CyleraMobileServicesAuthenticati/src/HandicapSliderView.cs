/*
 * Keeps a float handicap value inside a MinValue to MaxValue range and mirrors it on a text label
 * and on a single-thumb MultiSlider whose integer scale runs from 0 to 1000. Dragging the thumb or
 * tapping the increase or decrease views clamps the value, passes it through
 * DecimateHandicapValue, refreshes the label and raises OnValueChanged. Setting Value from code
 * updates both controls but raises no event. Changing either bound re-clamps the value and always
 * repositions the thumb for the new range.
 */
using System;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.Authentication.ViewModels;
using CyleRa.Mobile.AppStyle.Droid;
using IO.Taltenix.Widget;

namespace Cylera.Mobile.Services.Authentication.Droid
{
    public class HandicapSliderView
    {
        /// <summary>
        /// Raised with the new Value after a drag, after a step that changes the value, or after a
        /// range change that forces the value into bounds; assigning Value directly does not raise
        /// it.
        /// </summary>
        public Action<float> OnValueChanged;

        const int SliderMin = 0;
        const int SliderMax = 1000;    // This value is arbitrary -- can be anything that can be represented by an int
        const int SliderRange = SliderMax - SliderMin;

        TextView staticLabel;
        TextView valueLabel;
        MultiSlider valueSlider;

        View increaseValueView;
        View decreaseValueView;

        float _value = 0;
        /// <summary>
        /// A stored value of 27 in a 0 to 54 range shows as 27.0 and places the thumb at 500 of
        /// 1000.
        /// </summary>
        public float Value { get { return _value; }
                             set {
                                SetValue(value);
                                UpdateTextUi();
                                UpdateSliderUi();
                             }
        }

        float _minValue = 0;
        public float MinValue { get { return _minValue; }
                                set
                                {
                                    // A minimum above the current maximum is pulled down to it, so
                                    // with the default maximum of 1, setting MinValue = 10 gives
                                    // 1; set MaxValue first when raising both bounds.
                                    _minValue = Math.Min(Round(value), _maxValue);
                                    UpdateValueAfterRangeChange();
                                }
        }

        float _maxValue = 1;
        public float MaxValue { get { return _maxValue; }
                                set
                                {
                                    // A maximum below the minimum is lifted to it, so the range is
                                    // never inverted.
                                    _maxValue = Math.Max(Round(value), _minValue);                    
                                    UpdateValueAfterRangeChange();
                                }
        }

        float _valueStepAmount = 0.1f;
        public float ValueStepAmount
        {
            get {return _valueStepAmount;}
            set { _valueStepAmount = Round(value); }
        }

        public HandicapSliderView(View view)
        {
            staticLabel = view.FindViewById<TextView>(Resource.Id.handicapStaticLabel);
            valueLabel  = view.FindViewById<TextView>(Resource.Id.handicapValueLabel);
            valueSlider = view.FindViewById<MultiSlider>(Resource.Id.handicapSlider);

            increaseValueView = view.FindViewById<View>(Resource.Id.handicapIncreaseValueView);
            decreaseValueView = view.FindViewById<View>(Resource.Id.handicapDecreaseValueView);

            // assign the same color filter for both drawables
            ImageView increaseValueImage = view.FindViewById<ImageView>(Resource.Id.handicapIncreaseValueImage);
            ImageView decreaseValueImage = view.FindViewById<ImageView>(Resource.Id.handicapDecreaseValueImage);
            staticLabel.Text = AuthenticationModuleResource.GolfHandicap;
            int tintColorId = Resource.Color.golf_new_blue;
            increaseValueImage.TintDrawable(tintColorId);
            decreaseValueImage.TintDrawable(tintColorId);

            valueSlider.SetMin(SliderMin);
            valueSlider.SetMax(SliderMax);
            valueSlider.OnValueChanged += OnSliderValueChanged;

            increaseValueView.Click += OnUserAction;
            decreaseValueView.Click += OnUserAction;
        }

        protected void UpdateTextUi()
        {
            valueLabel.Text = $"{Value:0.0}";
        }

        protected void UpdateSliderUi()
        {
            // Avoid an infinite loop by unsubscribing from OnValueChanged whenever we change the
            // value programmatically.
            valueSlider.OnValueChanged -= OnSliderValueChanged;

            // Maps the value onto the slider scale: a range of 0 to 54 and a Value of 13.5 give
            // 0.25, which is thumb position 250.
            var valuePercent = (Value - MinValue) / ValueRange;
            SliderValue = (int)(valuePercent * SliderRange);

            // Resubscribe to OnValueChanged so we can detect user input.
            valueSlider.OnValueChanged += OnSliderValueChanged;
        }

        /// <summary>
        /// The thumb is repositioned even when the value is unchanged, because its position depends
        /// on the range: 10 sits at 500 in 0 to 20 but at 250 in 0 to 40.
        /// </summary>
        protected void UpdateValueAfterRangeChange()
        {
            // Check to see if the Value was just pushed outside our new range. If so, move it to the closest valid value.
            var newValue = Constrain(Value);

            if (!Equals(newValue, Value))
            {
                SetValue(newValue);
                TriggerValueChanged();
                UpdateTextUi();
            }

            UpdateSliderUi();
        }

        protected int SliderValue
        {
            get { return valueSlider.GetThumb(0).Value; }
            set {valueSlider.GetThumb(0).SetValue(value); }
        }

        protected virtual void OnSliderValueChanged(object sender, EventArgs args)
        {
            // This is the inverse of UpdateSliderUi: thumb 250 in a 0 to 54 range gives 13.5
            // before clamping. The thumb is not moved back to match the normalized value.
            SetValue(MinValue + SliderProgress * ValueRange);
            TriggerValueChanged();
            UpdateTextUi();
        }

        protected virtual void OnUserAction(object sender, EventArgs args)
        {
           if (sender == increaseValueView)
            {
                DeltaValue(ValueStepAmount);
            }
            else if (sender == decreaseValueView)
            {
                DeltaValue(-ValueStepAmount);
            }
        }

        protected virtual void DeltaValue(float delta)
        {
            // At a bound the clamped value equals the current one, so no event fires: a Value of 1
            // with maximum 1 and step 0.1 becomes 1.1, is clamped to 1 and is dropped.
            var newValue = Constrain(Value + delta);

            if (!Equals(newValue, Value))
            {
                // The Value setter normalizes the value and redraws the label and thumb before
                // listeners are notified.
                Value = newValue;
                TriggerValueChanged();
            }
        }

        protected virtual void TriggerValueChanged()
        {
            OnValueChanged?.Invoke(Value);
        }


        void SetValue(float v) => _value = Round(Constrain(v));
        float ValueRange => MaxValue - MinValue;
        float SliderProgress => SliderValue / (float)SliderRange;

        /// <summary>
        /// float.Epsilon is the smallest positive float, so this is effectively an exact
        /// comparison.
        /// </summary>
        bool Equals(float a, float b) => Math.Abs(a - b) < float.Epsilon;
        float Constrain(float v) => Math.Min(_maxValue, Math.Max(_minValue, v));
        float Round(float v) => AuthenticationModuleResource.DecimateHandicapValue(v);
    }    
} 
