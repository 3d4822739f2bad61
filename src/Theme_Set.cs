/*
 * Serializable bundle of sprites and colors that ThemeController selects as one theme.
 */
using UnityEngine;

[System.Serializable]
public class Theme_Set{
	public string theme_name;
	public Sprite background_img;
	public Sprite button_img;
	public Sprite panel_img;
	public Color font_color;
	public Color theme_solid_color;
}
