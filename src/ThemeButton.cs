/*
 * Puts the loaded theme's button sprite on this Image when enabled or started; UpdateTheme is
 * public so ThemeController can reapply it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeButton : MonoBehaviour {

	ThemeController theme_ctrl;
	[HideInInspector]
	public Image this_image;
	
	void Awake(){
		theme_ctrl = FindObjectOfType<ThemeController> ();
		this_image = this.GetComponent<Image> ();
	}
	
	void OnEnable(){
		UpdateTheme ();
	}
	
	void Start () {
		UpdateTheme ();
	}

	public void UpdateTheme(){
		this_image.sprite = theme_ctrl.loaded_theme.button_img;
	}


}
