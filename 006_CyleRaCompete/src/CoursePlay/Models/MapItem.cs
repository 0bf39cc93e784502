/*
 * Map markers for the course view. Every item carries a coordinate and a hidden flag, pins add no
 * members, and labels add a title and subtitle. The GPS subclasses differ only by type.
 */
using CyleRa.Compete.Library;

namespace CyleRa.Compete.CoursePlay.Models
{
  public abstract class MapItem : CyleRa.Compete.Base.Models.ViewItem
  {
    public Coordinate Coordinate;

    public bool Hidden { get; set; }
  }

  public class MapPinItem : MapItem
  {
  }

  public class MapLabelItem : MapItem
  {
    public string TitleText { get; set; }
    
    public string SubtitleText { get; set; }
  }

  public class GpsHolePinItem : MapPinItem
  { }
  
  public class GpsCenterPinItem : MapPinItem { }

  public class GpsShotPinItem : MapPinItem { }

  public class GpsCenterFrontLabelItem : MapLabelItem
  {}

  public class GpsCenterBackLabelItem : MapLabelItem
  {}
}
