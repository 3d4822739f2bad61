/*
 * Shows a pseudo-random weather icon and message chosen from seven serialized pairs, picked from
 * the time of day and refreshed every thirty minutes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class WeatherWidget : MonoBehaviour
{

    public Text text_icon;
    public Text text_message;


    public IconWeatherPair foggy_night;
    public IconWeatherPair rainy_night;
    public IconWeatherPair stormy_night;

    public IconWeatherPair day_cloudy;
    public IconWeatherPair rainy_Day;
    public IconWeatherPair stormy_day;
    public IconWeatherPair sunny_day;

    [System.Serializable]
    public class IconWeatherPair
    {
        public string icon;
        public string weather;
    }

    /// <summary>
    /// Hides or shows both labels together; the update loop keeps running either way.
    /// </summary>
    public void ToggleVisibility(bool b)
    {
        text_icon.gameObject.SetActive(b);
        text_message.gameObject.SetActive(b);
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(weather_updater());

        // The saved preference defaults to 1 (shown); only a stored 0 hides the widget.
        int visible = PlayerPrefs.GetInt("weather", 1);
        if (visible == 0)
        {
            ToggleVisibility(false);
        }
    }

    private void SetWidget(IconWeatherPair pair)
    {
        text_icon.text = pair.icon;
        text_message.text = pair.weather;
    }

    IEnumerator weather_updater()
    {
        while (true)
        {
            // Seconds since midnight divided by 100, so 13:00 gives 46800 and seed 468; the same
            // 100-second window always yields the same pick.
            int current = (int)System.DateTime.Now.TimeOfDay.TotalSeconds;
            current /= 100;
            // This reseeds Unity's shared random generator, so other code drawing from it is
            // affected too.
            UnityEngine.Random.seed = current;
            // The upper bound is exclusive, giving 0 to 6, one value per case below.
            int pick = UnityEngine.Random.Range(0, 7);
            switch (pick)
            {
                case 0:
                    SetWidget(foggy_night);
                    break;
                case 1:
                    SetWidget(rainy_night);
                    break;
                case 2:
                    SetWidget(stormy_night);
                    break;
                case 3:
                    SetWidget(day_cloudy);
                    break;
                case 4:
                    SetWidget(rainy_Day);
                    break;
                case 5:
                    SetWidget(stormy_day);
                    break;
                case 6:
                    SetWidget(sunny_day);
                    break;
            }
            //30 Minutes
            yield return new WaitForSeconds(30f * 60f);
        }
    }
}
