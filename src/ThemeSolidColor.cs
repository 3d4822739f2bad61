/*
 * Paints a UI Image with the loaded theme's solid color on enable and start; the subclass keeps
 * the hue but makes it fully opaque.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeSolidColor : MonoBehaviour
{
    protected ThemeController theme_ctrl;
    protected Image theme_img;
    private void Awake()
    {
        theme_ctrl = FindObjectOfType<ThemeController>();
        theme_img = GetComponent<Image>();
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
    /// Uses the theme color unchanged, alpha included.
    /// </summary>
    public virtual void UpdateTheme()
    {
        theme_img.color = theme_ctrl.loaded_theme.theme_solid_color;
    }
}

public class ThemeSolidColorNoAlpha : ThemeSolidColor
{

    public override void UpdateTheme()
    {
        // Copies only red, green and blue and fixes alpha at 1, so (0.2, 0.4, 0.6, 0.5) becomes
        // (0.2, 0.4, 0.6, 1).
        Color solid = new Color(theme_ctrl.loaded_theme.theme_solid_color.r, theme_ctrl.loaded_theme.theme_solid_color.g, theme_ctrl.loaded_theme.theme_solid_color.b, 1);
        theme_img.color = solid;
    }
}
