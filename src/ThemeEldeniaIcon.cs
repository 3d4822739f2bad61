/*
 * Tints this object's Image with the loaded theme's font color, reusing ThemeFont's enable and
 * start refresh so icons match themed text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeEldeniaIcon : ThemeFont
{
    Image eldenia_img;
    private void Awake()
    {
        theme_ctrl = FindObjectOfType<ThemeController>();
        eldenia_img = GetComponent<Image>();
    }

    void OnEnable()
    {
        UpdateTheme();
    }

    // Use this for initialization
    void Start()
    {
        UpdateTheme();
    }

    /// <summary>
    /// Overrides the Text update so the theme font color goes to the Image instead.
    /// </summary>
    public override void UpdateTheme()
    {
        eldenia_img.color = theme_ctrl.loaded_theme.font_color;
    }
}
