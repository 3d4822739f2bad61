/*
 * Swaps a UI Image's sprite for the loaded theme's panel image on enable and start, using the
 * ThemeController found once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;



public class ThemePanel : MonoBehaviour
{
    [HideInInspector]
    public Image this_image;
    private ThemeController theme_ctrl;
    private void Awake()
    {
        theme_ctrl = FindObjectOfType<ThemeController>();
        this_image = GetComponent<Image>();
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
    /// Public so it can be called again to restyle the panel after a theme change.
    /// </summary>
    public void UpdateTheme()
    {
        this_image.sprite = theme_ctrl.loaded_theme.panel_img;
    }
}
