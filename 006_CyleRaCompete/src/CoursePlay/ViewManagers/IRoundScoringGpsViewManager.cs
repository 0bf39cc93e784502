/*
 * GPS tab refresh callbacks for position, altitude and score stats, for weather, and for weather
 * being unavailable.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScoringGpsViewManager : IBaseViewManager
    {
        void OnGpsStatsUpdated();

        void OnAltitudeStatsUpdated();

        void OnScoreStatsUpdated();

        void OnGpsWeatherUpdated();

        void OnGpsWeatherUnvailable();
    }
}
