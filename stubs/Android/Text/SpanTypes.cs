// Stands in for Android.Text.SpanTypes (Mono.Android): how a span grows as text is inserted at its ends.
namespace Android.Text
{
    public enum SpanTypes
    {
        InclusiveInclusive = 18,
    }
}
