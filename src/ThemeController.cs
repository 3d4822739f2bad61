/*
 * Holds the list of themes, selects one with the "theme" preference, and pushes its sprites and
 * colors to active themed components. Awake loads the saved index, falls back to 0 when it exceeds
 * the array, and records the theme count in a static field. ThemeChangeEvent rereads the
 * preference, then refreshes backgrounds, buttons, panels, fonts and solid colors in turn;
 * loaded_theme must be set first because each refresh reads it.
 */
using UnityEngine;

public class ThemeController : MonoBehaviour {

	/// <summary>
	/// Awake overwrites this value; 1 holds only until a controller wakes.
	/// </summary>
	public static int loaded_theme_index = 1;
	public static int number_of_themes = 1;
	public Theme_Set[] themes;
	public Theme_Set loaded_theme;
	void Awake(){
		loaded_theme_index = PlayerPrefs.GetInt ("theme", 0);
		if (loaded_theme_index >= themes.Length) {
			loaded_theme_index = 0;
		}
			loaded_theme = themes [loaded_theme_index];
			number_of_themes = themes.Length;
	
	}

	public void UpdateThemeBackgrounds(){
		// FindObjectsOfType returns only active objects; ThemeBackground and ThemeButton reapply
		// the theme in their own OnEnable.
		ThemeBackground[] all = FindObjectsOfType<ThemeBackground> ();
		if (all != null && all.Length > 0) {
			for (int i = 0; i < all.Length; i++) {
				all[i].this_image.sprite = loaded_theme.background_img;
			}
		}
	}

	public void UpdateThemeButtons(){
		ThemeButton[] all = FindObjectsOfType<ThemeButton> ();
		if (all != null && all.Length > 0) {
			for (int i = 0; i < all.Length; i++) {
				all[i].UpdateTheme();
			}
		}
	}

	public void UpdateThemePanels(){
		ThemePanel[] all = FindObjectsOfType<ThemePanel> ();
		if (all != null && all.Length > 0) {
			for (int i = 0; i < all.Length; i++) {
				all[i].UpdateTheme();
			}
		}
	}

	public void UpdateThemeFonts(){
		ThemeFont[] all = FindObjectsOfType<ThemeFont> ();
		if (all != null && all.Length > 0) {
			for (int i = 0; i < all.Length; i++) {
				all[i].UpdateTheme();
			}
		}
	}

	public void UpdateSolidColorTheme(){
		ThemeSolidColor[] all = FindObjectsOfType <ThemeSolidColor> ();
		foreach(ThemeSolidColor c in all){
			c.UpdateTheme();
		}
	}


	public void ThemeChangeEvent(){
			loaded_theme_index = PlayerPrefs.GetInt ("theme", 0);
			loaded_theme = themes [loaded_theme_index];
			UpdateThemeBackgrounds ();
			UpdateThemeButtons ();
			UpdateThemePanels ();
			UpdateThemeFonts ();
		UpdateSolidColorTheme ();
	}

}
