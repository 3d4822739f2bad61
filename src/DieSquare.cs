/*
 * Holds one dice expression of current_first dice with current_second sides each, kept in step
 * with two text labels. GetRoll sums one random roll per die into last_roll. SetDefault resets the
 * square to one die of a chosen size and hides the pick screen.
 */
using UnityEngine;
using UnityEngine.UI;


public class DieSquare : MonoBehaviour {

	public GameObject default_pick_Screen;
	public Text firstText;
	public Text secondText;
	public int first_at_start = 1;
	public int second_at_start = 20;

	public int current_first;
	public int current_second;
	public bool isBeingUsed;

	private BoomBox box;

	public int last_roll;

	// Use this for initialization
	void Awake () 
	{
		box = FindObjectOfType<BoomBox>();

		firstText.text = first_at_start.ToString();
		secondText.text = second_at_start.ToString();

		current_first = first_at_start;
		current_second = second_at_start;
	}
	
	public void IncFirst(int n)
	{
		box.Play_tick();
		// Ignores a step that would take the count below 1, e.g. n = -1 at 1.
		if(current_first + n >= 1)
		{
			int new_value = int.Parse( firstText.text) + n;

			firstText.text = new_value.ToString();
			current_first = new_value;
		}
	}
	public void IncSecond(int n)
	{
		box.Play_tick();
		if(current_second + n >= 1)
		{
			int new_value = int.Parse( secondText.text) + n;

			secondText.text = new_value.ToString();
			current_second = new_value;
		}
	}

	public void SetDefault(int default_num)
	{
		current_first = 1;
		firstText.text = current_first.ToString();
		
		current_second = default_num;
		secondText.text = current_second.ToString();

		last_roll = 0;

		default_pick_Screen.SetActive(false);
		box.Play_tick();
	}

	public void ShowDefaultPickScreen()
	{
		box.Play_tick();
		default_pick_Screen.SetActive(true);
	}

	public int GetRoll()
	{
		int rollTotal = 0;
		for(int i=0; i < current_first;i++)
		{
			// Random.Range with int arguments excludes the upper bound, so one d6 yields 1 to 6
			// and two give 2 to 12.
			rollTotal += Random.Range(1, current_second+1);
		}
		last_roll = rollTotal;
		return rollTotal;
	}

	public void ActivateSquare(bool isActive)
	{
		isBeingUsed = isActive;
		gameObject.SetActive(isActive);
	}
}
