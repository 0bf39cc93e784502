// Stands in for android.net.Uri$StringUri: a URI kept as its text.
namespace Android.Net
{
    internal sealed class StringUri : Uri
    {
        readonly string text;

        public StringUri(string text)
        {
            this.text = text;
        }

        public override string Scheme
        {
            get
            {
                var colon = text.IndexOf(':');
                return colon > 0 ? text.Substring(0, colon) : null;
            }
        }

        public override string ToString() => text;
    }
}
