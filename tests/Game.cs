using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene through the example host, with the settings that the menu scene would leave,
// types commands as a player does, and reads what the screen and the output show.
static class Game
{
    static StringWriter output;

    // A fresh device: PlayerPrefs empty but for the given settings.
    public static string Load(string scene, params string[] settings)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        return Reload(scene, settings);
    }

    // The scene loaded again on the same device.
    public static string Reload(string scene, params string[] settings)
    {
        foreach (var pair in settings.Select(setting => setting.Split('='))) PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        output = new StringWriter();
        Console.SetOut(output);
        Host.Load(scene);
        return output.ToString();
    }

    public static string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (var command in commands) Host.Command(command);
        return output.ToString();
    }

    public static string Tile(int number) => GameObject.Find("Button" + number).GetComponent<Image>().sprite.name;

    public static float Y(int number) => GameObject.Find("Button" + number).transform.position.y;

    public static int[] Black(int from = 1, int to = 20) => Enumerable.Range(from, to - from + 1).Where(i => Tile(i) == "Black").ToArray();

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    public static bool Shows(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;

    // Play1 and Play3: taps the lowest black tiles once they come near the bottom.
    public static void Play(double seconds)
    {
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            var lowest = Black().OrderBy(Y).FirstOrDefault();
            if (lowest > 0 && Y(lowest) < 600) Do(Black().Where(i => Y(i) == Y(lowest)).Select(i => "click Button" + i).ToArray());
            else Do("wait 0.017");
        }
    }
}
