// One play-through of the game on the stand-in engine. This program does the host's part: it builds
// the objects each scene holds, runs frames, presses buttons and prints what the player sees.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Starts from a fresh launch: no objects, events, held keys or saved prefs, time scale 1 and no ad
/// types set up.
/// </summary>
static class Program
{
    static void Main()
    {
        Host.Reset();
        var menu = new GameObject("Menu").AddComponent<Buttons>();
        menu.GamePause = new GameObject("GamePause", false);
        menu.GameExit = new GameObject("GameExit", false);
        // One frame runs the menu's Start; the tests show that without it a pause records no ad
        // show.
        Host.Run();
        Show("Main menu opens");
        menu.Play();
        Show("Play");

        // Drops the menu's objects and coroutines, but saved prefs, the ad setup and static fields
        // such as the chosen car survive, as across a real scene load.
        Host.NewScene();
        var cars = Cars();
        var select = new GameObject("CarSelect").AddComponent<CarSelect>();
        (select.GreenCar, select.RedCar, select.OrangeCar, select.SkyBlueCar, select.Bluecar, select.Yellowcar) =
            (cars[0], cars[1], cars[2], cars[3], cars[4], cars[5]);
        (select.Sel1, select.Sel2) = (new GameObject("Sel1"), new GameObject("Sel2"));
        Host.Run();
        // Two Nexts from the first car; after the frame below only OrangeCar (index 2) is shown.
        select.Next();
        select.Next();
        Host.Run();
        Show("Car select, Next twice: showing " + Shown(cars));
        select.ChangeCar1();
        Show("ChangeCar1");

        Host.NewScene();
        var level = new GameObject("Arcade1").AddComponent<level_selection>();
        level.levelname = "Arcade1";
        // Called directly as the click. It records the Loading scene load, and the loading scene's
        // first frame then loads Arcade1.
        level.OnMouseDown();
        Show("Level Arcade1 clicked");
        Host.NewScene();
        new GameObject("Loading").AddComponent<loadingscript>();
        Host.Run();
        Show("Loading screen");

        Host.NewScene();
        var race = new GameObject("Race");
        var count = race.AddComponent<CountDown>();
        // Countdown, Main, MainCanvas and Laptimer start inactive and cam active; when the
        // countdown ends it hides cam and shows the other three.
        count.Countdown = new GameObject("Countdown", false);
        var text = count.Countdown.AddComponent<Text>();
        (count.cam, count.Main, count.MainCanvas, count.Laptimer) = (new GameObject("cam"),
            new GameObject("Main", false), new GameObject("MainCanvas", false), new GameObject("Laptimer", false));
        count.GetReady = new GameObject("GetReady").AddComponent<AudioSource>();
        count.GoAudio = new GameObject("GoAudio").AddComponent<AudioSource>();
        var enemies = Enumerable.Range(1, 5).Select(i => new GameObject("EnemyCar" + i)).ToArray();
        (count.EnemyCar1, count.EnemyCar2, count.EnemyCar3, count.EnemyCar4, count.EnemyCar5) =
            (enemies[0], enemies[1], enemies[2], enemies[3], enemies[4]);
        // Three AI cars and two spline movers, all disabled, so the printout below shows the
        // countdown switching them on.
        foreach (var enemy in enemies.Take(3)) enemy.AddComponent<CarAIControl>().enabled = false;
        foreach (var enemy in enemies.Skip(3)) enemy.AddComponent<SWS.splineMove>().enabled = false;
        // Fresh cars, all active: the picker's cars left with its scene, so only GlobalCar decides
        // which one shows.
        cars = Cars();
        var global = race.AddComponent<GlobalCar>();
        (global.GreenCar, global.RedCar, global.OrangeCar, global.SkyBlueCar, global.Bluecar, global.Yellowcar) =
            (cars[0], cars[1], cars[2], cars[3], cars[4], cars[5]);
        var end = race.AddComponent<End_script>();
        end.thisobject = race.AddComponent<lap_script>();
        end.position = race.AddComponent<player_pos_gui>();
        (end.YouWon, end.Youlost) = (new GameObject("YouWon", false), new GameObject("Youlost", false));
        (end.x, end.y, end.width, end.height) = (10, 100, 300, 30);
        Host.Run();
        // Counting from the first frame: after 0.5 s the countdown shows 3, after each further
        // second 2, 1 and Go, and 2 more seconds end it, turn on the race objects and hide cam.
        foreach (float seconds in new[] { 0.5f, 1, 1, 1, 2 })
        {
            Host.Run(seconds);
            Show("Race, " + (count.Countdown.activeSelf ? "countdown shows " + text.text : "countdown gone")
                + "; car " + Shown(cars) + "; on: " + Shown(count.Main, count.MainCanvas, count.Laptimer, count.cam));
        }
        Console.WriteLine("   AI cars enabled: " + count.EnemyCar1.GetComponent<CarAIControl>().enabled);
        end.thisobject.hasfinished = true;
        end.thisobject.positionfinished = end.position.raceposition = 1;
        Host.Run();
        // The reload count falls from 5 to 1 over these five seconds; the extra frame after the
        // loop brings it to 0 and turns on YouWon.
        for (int second = 0; second < 5; second++)
        {
            Show("Finished 1st");
            Host.Run(1);
        }
        Host.Run();
        Show("Race over; panel shown: " + Shown(end.YouWon, end.Youlost));
        var next = race.AddComponent<resume>();
        next.levelname = "Arcade2";
        // Saves Arcade2 as progress, which outlives NewScene, so the level screen below reads it.
        next.nextlevel();
        Show("Next level");

        Host.NewScene();
        var manage = new GameObject("Levels").AddComponent<level_manage>();
        (manage.level2, manage.level3, manage.level4, manage.level5, manage.level6, manage.sel) = (new GameObject("level2"),
            new GameObject("level3"), new GameObject("level4"), new GameObject("level5"), new GameObject("level6"),
            new GameObject("sel", false));
        // With Arcade2 saved, Start hides level2 and shows sel, so the line lists level3 to level6
        // and sel.
        Host.Run();
        Show("Level screen: showing " + Shown(manage.level2, manage.level3, manage.level4, manage.level5,
            manage.level6, manage.sel));
    }

    static GameObject[] Cars()
    {
        return new[] { "GreenCar", "RedCar", "OrangeCar", "SkyBlueCar", "Bluecar", "Yellowcar" }
            .Select(name => new GameObject(name)).ToArray();
    }

    /// <summary>
    /// Names of the active objects, comma-joined; an empty string when none are active.
    /// </summary>
    static string Shown(params GameObject[] objects)
    {
        return string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name));
    }

    /// <summary>
    /// Prints the step with every event and last-frame label since the previous Show, then clears
    /// both so each step lists only its own.
    /// </summary>
    static void Show(string step)
    {
        Console.WriteLine("== " + step);
        foreach (string line in Host.Events.Concat(Host.Labels.Select(label => "label " + label)))
            Console.WriteLine("   " + line);
        Host.Events.Clear();
        Host.Labels.Clear();
    }
}
