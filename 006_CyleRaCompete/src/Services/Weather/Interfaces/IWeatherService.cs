/*
 * Fetches current weather conditions by postal code or by map coordinate, returning WeatherData
 * either way.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Weather.Models;

namespace CyleRa.Compete.Services.Weather.Interfaces
{
    public interface IWeatherService
    {
        Task<WeatherData> GetCurrentConditions(string postalCode);

        Task<WeatherData> GetCurrentConditions(Coordinate coordinate);
    }
}
