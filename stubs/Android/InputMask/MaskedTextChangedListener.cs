// Stands in for InputMask.MaskedTextChangedListener (the input-mask binding, com.redmadrobot.inputmask):
// keeps an edit text's text in a mask's format. Mask syntax: [..] holds value characters
// (0 a required digit, 9 an optional digit), {c} a fixed character that is part of the value,
// any other character a fixed one that is not.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Widget;

namespace InputMask
{
    public class MaskedTextChangedListener
    {
        readonly List<(char Kind, char Fixed)> slots = new List<(char, char)>();
        readonly EditText field;
        readonly ValueListener listener;
        bool applying;

        MaskedTextChangedListener(string format, EditText field, ValueListener listener)
        {
            this.field = field;
            this.listener = listener;
            var inValue = false;
            var inFixedValue = false;
            foreach (var c in format)
            {
                if (c == '[' || c == ']')
                    inValue = c == '[';
                else if (c == '{' || c == '}')
                    inFixedValue = c == '{';
                else
                    slots.Add(inValue ? (c, '\0') : (inFixedValue ? 'V' : 'F', c));
            }
        }

        public static class Companion
        {
            /// <summary>Puts a mask on the field: every text change is formatted and reported.</summary>
            public static MaskedTextChangedListener InstallOn(EditText editText, string primaryFormat, ValueListener listener)
            {
                var mask = new MaskedTextChangedListener(primaryFormat, editText, listener);
                editText.TextChanged += (sender, e) => mask.Apply();
                return mask;
            }
        }

        /// <summary>The mask with '0' for each digit place, for a hint.</summary>
        public string Placeholder() => new string(slots.Select(s => s.Kind == '0' || s.Kind == '9' ? '0' : s.Fixed).ToArray());

        void Apply()
        {
            if (applying)
                return;
            var (filled, extracted, formatted) = Format(field.Text ?? string.Empty);
            applying = true;
            try
            {
                if (formatted != field.Text)
                    field.Text = formatted;
            }
            finally
            {
                applying = false;
            }
            listener?.OnTextChanged(filled, extracted, formatted);
        }

        (bool Filled, string Extracted, string Formatted) Format(string text)
        {
            var formatted = new StringBuilder();
            var extracted = new StringBuilder();
            var i = 0;
            var filled = true;
            foreach (var (kind, fixedChar) in slots)
            {
                if (kind == 'F' || kind == 'V')
                {
                    if (i >= text.Length)
                        break;
                    formatted.Append(fixedChar);
                    if (kind == 'V')
                        extracted.Append(fixedChar);
                    if (text[i] == fixedChar)
                        i++;
                    continue;
                }
                while (i < text.Length && !char.IsDigit(text[i]) && !slots.Any(s => s.Kind != '0' && s.Kind != '9' && s.Fixed == text[i]))
                    i++;
                if (i < text.Length && char.IsDigit(text[i]))
                {
                    formatted.Append(text[i]);
                    extracted.Append(text[i]);
                    i++;
                }
                else if (kind == '0')
                {
                    filled = false;
                    break;
                }
            }
            return (filled, extracted.ToString(), formatted.ToString());
        }
    }
}
