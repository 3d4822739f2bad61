/*
 * Plain data record for one saved character: name, stat and inventory strings, appearance choices
 * and colors, with save_index starting at -1.
 */
using UnityEngine;

public class EldeniaCharacter {
	public int save_index = -1;
	public string character_name;
	public string attributes;
	public string stats;
	public string class_stats;
	public string inventory;
	public bool isFemale;
	public int beard;
	public int wig;
	public int hat;
	public bool isWearingHat;
	public bool eyesGlowing;
	public Color skin_tone;
	public Color eyeColor;
	public Color wigColor;
	public Color beardColor;
}
