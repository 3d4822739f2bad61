/*
 * Builds a random character portrait from stacked sprite renderers. RandomFemale or RandomMale
 * picks the base silhouette and decides which hair, beard and hat layers show. Both then call
 * SetColors, which tints every layer and decides whether the eyes glow. All picks draw from
 * Unity's shared Random, so the result follows whatever state that generator is in. Every sprite
 * and color array must hold at least one entry, because each pick indexes it with Random.Range(0,
 * Length).
 */
using UnityEngine;

public class NPCProfile : MonoBehaviour
{
    public Sprite[] beards;
    public Sprite[] male_wigs;
    public Sprite[] female_wigs;
    public Sprite[] hats;
    public Sprite male_profile;
    public Sprite female_profile;
    public SpriteRenderer eye_glow_left;
    public SpriteRenderer eye_glow_right;

    public SpriteRenderer profile_back;
    public SpriteRenderer the_beard;
    public SpriteRenderer the_wig;
    public SpriteRenderer the_hat;
    public SpriteRenderer the_eyeball;
    public SpriteRenderer the_eyeball2;

    public Color[] skinTones;
    public Color[] eyeColors;
    public Color[] hairColors;

    public void RandomFemale()
    {
        profile_back.sprite = female_profile;
        // The beard stays hidden, but SetColors still gives it a tint.
        the_beard.enabled = false;
        the_eyeball2.enabled = true;
        the_wig.enabled = true;
        // The integer Range excludes its upper bound, so the index runs from 0 to Length-1.
        int index = Random.Range(0, female_wigs.Length);
        the_wig.sprite = female_wigs[index];

        if (Random.value >= 0.85f) //15% of NPCs wear a hat.
        {
            the_hat.sprite = hats[Random.Range(0, hats.Length)];
            the_hat.enabled = true;
        }
        else
        {
            the_hat.enabled = false;
        }
        SetColors();
    }

    /// <summary>
    /// Sets the colors for the npc sprite somewhat at random. 
    /// </summary>
    public void SetColors()
    {
                // Picking a random hue for each color.
        float colorHueShift = Random.value;

        // Only the hue is replaced, by a fresh uniform value from 0 to 1; the palette entry keeps
        // its other components, so the palettes decide how pale or dark a layer is but not its
        // hue.
        HSBColor newColor = HSBColor.FromColor(skinTones[Random.Range(0, skinTones.Length)]);
        newColor.h = colorHueShift;
        profile_back.color = HSBColor.ToColor(newColor);

        colorHueShift = Random.value;
        newColor = HSBColor.FromColor(hairColors[Random.Range(0, hairColors.Length)]);
        newColor.h = colorHueShift;
        the_wig.color = HSBColor.ToColor(newColor);

        colorHueShift = Random.value;
        // The beard draws its own palette entry and hue apart from the wig, so hair and beard
        // colors usually differ.
        newColor = HSBColor.FromColor(hairColors[Random.Range(0, hairColors.Length)]);
        newColor.h = colorHueShift;
        the_beard.color = HSBColor.ToColor(newColor);

        colorHueShift = Random.value;
        newColor = HSBColor.FromColor(eyeColors[Random.Range(0, eyeColors.Length)]);
        newColor.h = colorHueShift;
        Color eye_color = HSBColor.ToColor(newColor);


        // Both eyeballs share one color, so a portrait never has mismatched eyes.
        the_eyeball.color = eye_color;
        the_eyeball2.color = eye_color;

        // The glow reuses the eye color at 40% of its alpha; for example, alpha 1 becomes 0.4.
        newColor.a *= .4f;
        eye_glow_left.color = HSBColor.ToColor(newColor);
        eye_glow_right.color = HSBColor.ToColor(newColor);

        //handle the eye glow state 
        if (Random.value > 0.75f)
        {
            // About one portrait in four gets glowing eyes, because Random.value must exceed 0.75.
            eye_glow_left.enabled = true;
            eye_glow_right.enabled = true;
        }
        else
        {
            eye_glow_left.enabled = false;
            eye_glow_right.enabled = false;
        }
    }

    public void RandomMale()
    {
        profile_back.sprite = male_profile;
        the_beard.enabled = true;
        the_wig.enabled = true;
        // This bald roll comes after the wig is enabled so it can override that. The wig sprite
        // below is still picked even when the wig is hidden.
        if (Random.value >= 0.95f) //Five percent of men are bald. 
        {
            the_wig.enabled = false;
        }
        the_wig.sprite = male_wigs[Random.Range(0, male_wigs.Length)];


        // This replaces the enable on the beard above, so about half of male portraits end up with
        // a beard.
        if (Random.value > 0.5f)
        { 
            the_beard.sprite = beards[Random.Range(0, beards.Length)];
            the_beard.enabled = true;
        }
        else
        {
            the_beard.enabled = false;
        }

        if (Random.value >= 0.85f) //15% of NPCs wear a hat.
        {
            the_hat.sprite = hats[Random.Range(0, hats.Length)];
            the_hat.enabled = true;
        }
        else
        {
            the_hat.enabled = false;
        }
        SetColors();
    }
}
