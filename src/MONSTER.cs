/*
 * Tracks a monster's name and hit points and saves both to PlayerPrefs: the name under pref_name
 * and the life under pref_name plus _life. Damage and Reset also play sounds through the BoomBox
 * found at startup.
 */
using UnityEngine;
using UnityEngine.UI;

public class MONSTER : MonoBehaviour {

	private BoomBox box;

	public int life_start;
	public int life;
	
	public Text lifeText;
	public Text entered_text;
	public Text edited_text;

	public string pref_name;

	private string pref_name_life;

	void Awake()
	{
		box = FindObjectOfType<BoomBox>();

		string saved_name = PlayerPrefs.GetString(pref_name, string.Empty);
		if(saved_name != string.Empty)
		{
			entered_text.text = saved_name;
		}
		
		// Built in Awake so Start can read the saved life. With nothing saved, life loads as 0
		// rather than life_start.
		pref_name_life = pref_name + "_life";
	}

	void Start()
	{
		life = PlayerPrefs.GetInt(pref_name_life, 0);
		lifeText.text = life.ToString();
	}

	public void Damage(int dmg)
	{
		life -= dmg;
		lifeText.text = life.ToString();

		// Negative damage heals, and zero or negative damage plays the pleasure sound.
		if(dmg > 0)
		{
			box.Play_Rand_Pain();
		}
		else
		{
			box.Play_Rand_PLEASURE();
		}
		PlayerPrefs.SetInt(pref_name_life, life);
	}

	public void Reset()
	{
		life = life_start;
		lifeText.text = life.ToString();

		box.Play_death();
		PlayerPrefs.SetInt(pref_name_life, life);
	}
	public void Kill()
	{
		life = 0;
		lifeText.text = life.ToString();
		PlayerPrefs.SetInt(pref_name_life, life);
	}

	public void ChangedText(string txt)
	{
		PlayerPrefs.SetString(pref_name, edited_text.text);
	}

	public void ToggleDimmer()
	{

	}

}
