/*
 * Animates a single die: a roll flicks random face sprites on the die and its shadow for about 0.4
 * seconds, shows the result in the total text, and flashes a glowing sprite with thunder on a 20.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DieHolder : MonoBehaviour {

	public Sprite[] die_pics;

	public int value;

	public Image shadow_Image;
	public Image die_Image;
	public Text total_text;

	public AudioClip dice_sound;
	public AudioClip thunder_sound;

	public Sprite glowing_20;

	/// <summary>
	/// Cleared by DoRollAnim and set again only when DoRoll ends, so taps during an animation start
	/// no second coroutine.
	/// </summary>
	bool RollButtonEnabled = true;

	void Awake()
	{
		die_Image.sprite = die_pics[value];
		shadow_Image.sprite = die_pics[value];
	}

	public void SetValue(int val)
	{
		value = val;
		die_Image.sprite = die_pics[value];
		shadow_Image.sprite = die_pics[value];
	}

	public void DoRollAnim()
	{
		if (RollButtonEnabled){
			RollButtonEnabled = false;
			StartCoroutine(DoRoll());
		}
	}

	public IEnumerator DoRoll()
	{
		float t = 0f;
		float dt = 0.05f;
		int rand_pick = 0;

		total_text.text = "...";

		GetComponent<AudioSource>().PlayOneShot(dice_sound);
		while(t < 0.4f)
		{
			rand_pick = Random.Range(0,die_pics.Length);
			die_Image.sprite = die_pics[rand_pick];
			shadow_Image.sprite = die_pics[rand_pick];
			t += dt;
			yield return new WaitForSeconds(dt);
		}

		// Sprite index 0 is face 1, so rand_pick 19 gives 20.
		value = rand_pick + 1;
		total_text.text = (value).ToString();

		if(value == 20)
		{
			GetComponent<AudioSource>().PlayOneShot(thunder_sound);
			bool toggler = true;
			// Toggler flips before each frame, so the first frame shows plain die_pics[19], then
			// it alternates for roughly 14 frames.
			for(float i = 0; i < 0.4f; i+=0.03f)
			{
				toggler = !toggler;

				if(toggler)
				{
					die_Image.sprite = glowing_20;
				}
				else
				{
					die_Image.sprite = die_pics[19];
				}
				yield return new WaitForSeconds(dt);
			}
			die_Image.sprite = die_pics[19];
		}

		RollButtonEnabled = true;
		yield return null;
	}
}
