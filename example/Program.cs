using System;
using UnityEngine;

/// <summary>
/// Does Unity's part: builds the scene, then reads one command a line until input ends or the game
/// quits. After each line, frames run for one second of game time and the screen is printed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Host.Print(Console.Out);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            string answer;
            try
            {
                answer = Host.Do(line);
            }
            catch (Exception e)
            {
                // As Unity's console would, the error of a script is shown and the game goes on.
                answer = e.GetType().Name + ": " + e.Message;
            }
            if (answer != null)
            {
                Console.WriteLine(answer);
                continue;
            }
            if (Engine.quit)
                break;
            Engine.Run(1f);
            Host.Print(Console.Out);
        }
    }
}
