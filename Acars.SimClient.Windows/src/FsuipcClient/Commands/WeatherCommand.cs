/*
 * Reads the simulator weather at the aircraft and converts it to a Weather made of UnitsNet
 * quantities. A null reading completes the task with null, and any thrown exception fails it.
 */
using Acars.Models.Client;
using Acars.Models.SimObjects;
using FSUIPC;
using UnitsNet;

namespace Acars.SimClient.Windows.FsuipcClient.Commands;

internal sealed class WeatherCommand : FsuipcCommand<Weather>
{
    public override void Execute()
    {
        try
        {
            var fsWeather = FSUIPCConnection.WeatherServices.GetWeatherAtAircraft();
            if (fsWeather == null)
            {
                SetResult(null);
                return;
            }

            // FirstOrDefault gives null when there are no wind layers; in that case the wind
            // direction and speed are left unset.
            var wind = fsWeather.WindLayers.FirstOrDefault();
            // Temperature uses First, so an empty list of temperature layers throws and fails the
            // task. Both pressure fields take the same millibar reading.
            var weather = new Weather
            {
                Temperature = Temperature.FromDegreesCelsius(fsWeather.TemperatureLayers.First().DayCelsius),
                BarometricPressure = Pressure.FromMillibars(fsWeather.Pressure.PressureMillibars),
                SeaLevelPressure = Pressure.FromMillibars(fsWeather.Pressure.PressureMillibars),
                Visibility = Length.FromMiles(fsWeather.Visibility.RangeStatuteMiles)
            };

            if (wind != null)
            {
                weather.WindDirection = Angle.FromDegrees(wind.Direction);
                weather.WindSpeed = Speed.FromKnots(wind.SpeedKnots);
            }

            SetResult(weather);
        }
        catch (Exception ex)
        {
            SetException(ex);
        }
    }
}
