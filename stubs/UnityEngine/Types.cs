// Stands in for the Unity engine: plain values, assets and components, not Unity's own code.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

        /// <summary>Goes the shorter way round the circle of degrees.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = (b - a) % 360f;
            if (delta < 0)
                delta += 360f;
            if (delta > 180f)
                delta -= 360f;
            return a + delta * Clamp01(t);
        }
    }

    /// <summary>One seed gives one sequence.</summary>
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int seed
        {
            set { InitState(value); }
        }

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>0 to 1.</summary>
        public static float value => (float)generator.NextDouble();

        /// <summary>min to max - 1.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }

    public static class Application
    {
        /// <summary>There is no browser: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        /// <summary>Ends the run: the host stops when it sees Engine.quit.</summary>
        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public bool enabled = true;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    /// <summary>There is no sound device: each clip played is printed by name.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }
}
