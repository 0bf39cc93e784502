// Stands in for FFImageLoading.Transformations.CircleTransformation (Xamarin.FFImageLoading.Transformations): crops a loaded image to a circle (the stand-in draws no pixels).
namespace FFImageLoading.Transformations
{
    public class CircleTransformation
    {
    }
}
