// Stand-in for the UniStorm weather system: the hour and the current weather hold their state.
using System.Collections.Generic;
using UnityEngine;

namespace UniStorm
{
    public class WeatherType : ScriptableObject { }

    public class UniStormSystem : MonoBehaviour
    {
        public int Hour = 12;
        // A scene gives the weather list; until then it holds blank placeholders (the scripts pick up to index 27).
        public List<WeatherType> AllWeatherTypes = Placeholders(28);
        public WeatherType CurrentWeatherType;

        public void ChangeWeather(WeatherType weatherType) { CurrentWeatherType = weatherType; }

        static List<WeatherType> Placeholders(int count)
        {
            var list = new List<WeatherType>();
            for (int i = 0; i < count; i++) list.Add(new WeatherType { name = "Weather " + i });
            return list;
        }
    }
}
