/*
 * Shows a filled or empty heart depending on whether an integer is saved under pref_string, with
 * -1 meaning nothing is saved. Clicking re-applies the sprite from that startup state.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartSaveButton : MonoBehaviour {

	private bool is_set;

	public Sprite heart_set_sprite;
	public Sprite heart_non_Set_sprite;

	public string pref_string;
	private int saved_seed  = -1;
	private Image heart_img;

	// Use this for initialization
	void Awake () 
	{
		heart_img = GetComponent<Image>();
		saved_seed = PlayerPrefs.GetInt(pref_string,-1);

		if(saved_seed == -1)
		{
			is_set = false;
			heart_img.sprite = heart_non_Set_sprite;
		}
		else
		{
			is_set = true;
			heart_img.sprite = heart_set_sprite;
		}
	}
	
	public void HeartButtonClicked()
	{
		if(is_set)
		{
			heart_img.sprite = heart_set_sprite;
		}
		else
		{
			heart_img.sprite = heart_non_Set_sprite;
		}
	}
}
