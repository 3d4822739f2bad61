/*
 * Drives the dice screen. Each DieSquare rolls its own dice, and this class plays a sound and
 * writes each square's result beside it. It then shows either one square's roll or the sum of all
 * squares in use. num_die_squares counts the squares shown from index 0 upward, and the add and
 * remove methods grow or shrink that run together with its roll buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class DieScreen : MonoBehaviour {

	public DieSquare[] dieSquares;
	public Text[] roll_value_texts;
	public GameObject[] individual_roll_buttons;

	public Text grand_total_text;
	public int grand_total;

	public AudioClip multi_dice_roll;
	public AudioClip single_dice_roll;

	private int num_die_squares = 1;

	void Awake()
	{
		num_die_squares = 1;
		for(int i=0; i < roll_value_texts.Length; i++)
		{
			roll_value_texts[i].text = string.Empty;
		}
	}

	public void RollSingle(int index)
	{
		// A square with one die plays the single roll sound; any other count plays the multi roll
		// sound.
		if(dieSquares[index].current_first == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(single_dice_roll);
		}
		else
		{
			GetComponent<AudioSource>().PlayOneShot(multi_dice_roll);
		}
		int rolledValue = dieSquares[index].GetRoll();

		roll_value_texts[index].text = "=  " + rolledValue;

		// Shows this square's roll alone, not a sum with other squares.
		grand_total_text.text = (rolledValue).ToString();
	}

	public void RollAll()
	{
		grand_total = 0;

		if(num_die_squares > 0)
		{
			GetComponent<AudioSource>().PlayOneShot(multi_dice_roll);
		}

		for(int i=0; i < dieSquares.Length; i++)
		{
			dieSquares[i].default_pick_Screen.SetActive(false);

			if(dieSquares[i].isBeingUsed)
			{
				int rolledValue = dieSquares[i].GetRoll();

				roll_value_texts[i].text = "=  " + rolledValue;

				grand_total += rolledValue;
			}
		}
		grand_total_text.text = (grand_total).ToString();
	}

	public void AddDieSquare()
	{
		if(num_die_squares + 1 <= dieSquares.Length)
		{
			dieSquares[num_die_squares].ActivateSquare(true);
			
			individual_roll_buttons[num_die_squares].SetActive(true);
			num_die_squares += 1;
		}
	}

	public void RemoveDieSquare()
	{
		if(num_die_squares - 1 >= 0)
		{
			dieSquares[num_die_squares - 1].ActivateSquare(false);

			roll_value_texts[num_die_squares - 1].text = string.Empty;
		
			individual_roll_buttons[num_die_squares - 1].SetActive(false);
			num_die_squares -= 1;
		}
	}
}
