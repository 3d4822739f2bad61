/*
 * Colors a UI Text with the font color of the scene's ThemeController's loaded theme whenever the
 * object is enabled or started.
 */
using UnityEngine;
using UnityEngine.UI;



public class ThemeFont : MonoBehaviour
{
    [HideInInspector]
    public Text this_font;
    protected ThemeController theme_ctrl;
    private void Awake()
    {
        theme_ctrl = FindObjectOfType<ThemeController>();
        this_font = GetComponent<Text>();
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
    /// Virtual so subclasses can send the same color to a different component.
    /// </summary>
    public virtual void UpdateTheme()
    {
        this_font.color = theme_ctrl.loaded_theme.font_color;
    }
}
