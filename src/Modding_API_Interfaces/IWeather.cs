/*
 * Contract for reading and forcing the weather; an omitted duration is passed as -1.
 */
namespace WusModApi
{
    public interface IWeather
    {
        bool ForceWeather { get; set; }
        void SetWeather(string profile, int duration = -1);
        string GetCurrentWeather();
        int GetWeatherTimeLeft();
    }
}
