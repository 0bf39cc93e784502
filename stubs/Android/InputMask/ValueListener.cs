// Stands in for the input-mask binding's value listener (InputMask, com.redmadrobot.inputmask): told
// each time a masked field's text changes: whether the mask is complete, the extracted value and
// the formatted text.
using System;

namespace InputMask
{
    public class ValueListener
    {
        readonly Action<bool, string, string> onTextChanged;

        public ValueListener(Action<bool, string, string> onTextChanged)
        {
            this.onTextChanged = onTextChanged;
        }

        public void OnTextChanged(bool maskFilled, string extractedValue, string formattedValue) => onTextChanged(maskFilled, extractedValue, formattedValue);
    }
}
