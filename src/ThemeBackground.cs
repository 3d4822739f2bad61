/*
 * Puts the loaded theme's background sprite on this Image when enabled and again in Start, after
 * the scene's Awake calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeBackground : MonoBehaviour {

	ThemeController theme_ctrl;
	[HideInInspector]
	public Image this_image;
	
	void Awake(){
		theme_ctrl = FindObjectOfType<ThemeController> ();
		this_image = this.GetComponent<Image> ();
	}

	void OnEnable(){
		this_image.sprite = theme_ctrl.loaded_theme.background_img;
	}

	void Start () {
		this_image.sprite = theme_ctrl.loaded_theme.background_img;
	}
}
