/*
 * Options panel that shows and changes the party level, the theme and two feature toggles, saving
 * each change to PlayerPrefs so it lasts between runs. OnEnable refreshes the labels from
 * GameMaster and ThemeController each time the panel opens. The Up and Down methods clamp their
 * value, play a tick sound and rewrite their label. A theme change goes through UpdateTheme, which
 * asks the scene's ThemeController to apply the new index and then shows its name.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsScreen : MonoBehaviour {

    public Text party_level_text;

    public Text theme_text_num;
    public Text theme_name_text;

    public CanvasGroup alpha_fader_partwidget;

    public Button prtyUp;
    public Button prtyDown;

    public Toggle weather_toggle;
    public Toggle traps_and_locks_toggle;


    /// <summary>
    /// Only turns toggles off; if they start off in the scene, a saved 1 will not turn them on.
    /// Both toggles default to on when nothing is saved, since the stored default is 1.
    /// </summary>
    void Start() {
        if (PlayerPrefs.GetInt("weather", 1) == 0) {
            weather_toggle.isOn = false;
        }
        if (PlayerPrefs.GetInt("traps", 1) == 0) {
            traps_and_locks_toggle.isOn = false;
        }
    }

    void OnEnable()
    {
        party_level_text.text = GameMaster.instance.party_level.ToString();
        // The theme index starts at 0 but the label counts from 1, so index 0 reads "1".
        theme_text_num.text = (ThemeController.loaded_theme_index + 1).ToString();
        var themeController = GameObject.FindObjectOfType<ThemeController>();
        theme_name_text.text = themeController.loaded_theme.theme_name;
    }

    public void WeatherWidgetOption() {
        if (weather_toggle.isOn) {
            // This needs a WeatherWidget in the scene. The stored 1 or 0 is what Start reads back
            // on the next launch.
            GameObject.FindObjectOfType<WeatherWidget>().ToggleVisibility(true);
            PlayerPrefs.SetInt("weather", 1);
        }
        else {
            GameObject.FindObjectOfType<WeatherWidget>().ToggleVisibility(false);
            PlayerPrefs.SetInt("weather", 0);
        }
    }

    public void TrapsWidgetOption() {
        if (traps_and_locks_toggle.isOn) {
            // Only the preference is stored; nothing in this class reacts to the traps toggle
            // beyond that.
            PlayerPrefs.SetInt("traps", 1);
        }
        else {
            PlayerPrefs.SetInt("traps", 0);
        }
    }


    public void UpPartyLevel() {
        
        // The tick plays even when the level is already at its limit and does not change.
        GameMaster.instance.boombox.Play_tick();
        // The level stays within 1 to 20; pressing up at 20 just saves 20 again.
        if(GameMaster.instance.party_level < 20) 
            GameMaster.instance.party_level++;
        PlayerPrefs.SetInt("partyLevel", GameMaster.instance.party_level);
        party_level_text.text = GameMaster.instance.party_level.ToString();
    }

    public void DownPartyLevel() {
        
        GameMaster.instance.boombox.Play_tick();
        if (GameMaster.instance.party_level > 1)
            GameMaster.instance.party_level--;
        PlayerPrefs.SetInt("partyLevel", GameMaster.instance.party_level);
        party_level_text.text = GameMaster.instance.party_level.ToString();
    }

    public void DownTheme()
    {
        GameMaster.instance.boombox.Play_tick();
        // The index stays within 0 to number_of_themes-1. At a limit, nothing is saved and the
        // theme is not reapplied.
        if (ThemeController.loaded_theme_index > 0)
        {
            ThemeController.loaded_theme_index--;
            PlayerPrefs.SetInt("theme", ThemeController.loaded_theme_index);
            theme_text_num.text = (ThemeController.loaded_theme_index + 1).ToString();
            UpdateTheme();
        }
    }

    public void UpTheme()
    {
        GameMaster.instance.boombox.Play_tick();
        if(ThemeController.loaded_theme_index < ThemeController.number_of_themes - 1 )
        {
            ThemeController.loaded_theme_index ++;
            PlayerPrefs.SetInt("theme", ThemeController.loaded_theme_index);
            theme_text_num.text = (ThemeController.loaded_theme_index + 1).ToString();
            UpdateTheme();
        }
    }

    public void UpdateTheme() {
        var themeController = GameObject.FindObjectOfType<ThemeController>();
        themeController.ThemeChangeEvent();
        // The name is read only after ThemeChangeEvent has run, so the label reflects what that
        // call loaded.
        theme_name_text.text = themeController.loaded_theme.theme_name;
    }
}
