using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test per feature, each with the branches it rests on. The scripts run as in the
// game: objects built as their fields name them, frames run by Host, buttons pressed by calling them.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so this runs before each one; Host.Reset does not
    /// touch the static selections, which would otherwise carry over.
    /// </summary>
    public GameTests()
    {
        Host.Reset();
        CarSelect.Select = ModeSelection.Select = levelSelection.Select = 0;
    }

    /// <summary>
    /// With adsSetUp false no frame runs, so the menu's Start has not run and a pause records no ad
    /// show.
    /// </summary>
    static Buttons Menu(bool adsSetUp = true)
    {
        var menu = new GameObject("Menu").AddComponent<Buttons>();
        menu.GamePause = new GameObject("GamePause", false);
        menu.GameExit = new GameObject("GameExit", false);
        if (adsSetUp) Host.Run();
        return menu;
    }

    static GameObject[] Cars()
    {
        return Enumerable.Range(0, 6).Select(i => new GameObject("car" + i)).ToArray();
    }

    static int[] Shown(GameObject[] objects)
    {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }

    [Fact]
    public void MainMenuSetsUpAdsLoadsScenesQuitsAndOpensStorePages()
    {
        var menu = Menu();
        menu.Play();
        menu.credits();
        menu.Exit();
        menu.MoreGAme();
        menu.Feedback();
        // The first event comes from Menu's frame, and the rest follow the calls in order: Play
        // loads scene 1, credits loads scene 12, Exit quits, then the two store URLs.
        Assert.Equal(new[] { "ad show 16", "scene 1", "scene 12", "quit" }, Host.Events.Take(4));
        Assert.StartsWith("url https://play.google.com/store/apps/developer?id=", Host.Events[4]);
        Assert.StartsWith("url https://play.google.com/store/apps/details?id=", Host.Events[5]);
    }

    [Fact]
    public void PauseSlowsTimeAndShowsMenuResumeUndoesIt()
    {
        var menu = Menu(adsSetUp: false);
        menu.pause();
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(menu.GamePause.activeSelf);
        Assert.Empty(Host.Events);
        menu.Resume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.GamePause.activeSelf);

        // A separate resume button given the same panel undoes the pause and also unpauses audio.
        var resumeButton = new GameObject("Resume").AddComponent<resume>();
        resumeButton.pausemenu = menu.GamePause;
        menu.pause();
        AudioListener.pause = true;
        resumeButton.OnMouseDown();
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.False(menu.GamePause.activeSelf);

        // Once a frame has run, pausing also records ad show 1 after Start's ad show 16.
        Host.Run();
        menu.pause();
        Assert.Equal(new[] { "ad show 16", "ad show 1" }, Host.Events);
    }

    [Fact]
    public void BackKeyShowsExitDialogNoClosesItYesLeavesWithTimeRestored()
    {
        var menu = Menu();
        // The key is held for exactly one frame, so Update sees it once.
        Host.HeldKeys.Add("escape");
        Host.Run();
        Host.HeldKeys.Clear();
        Assert.True(menu.GameExit.activeSelf);
        Assert.Equal(0.01f, Time.timeScale);
        menu.No();
        Assert.False(menu.GameExit.activeSelf);
        Assert.Equal(1, Time.timeScale);

        Host.HeldKeys.Add("escape");
        Host.Run();
        menu.Yes();
        Assert.Equal(1, Time.timeScale);
        // Over both escapes, No and Yes, only one ad show 128 is recorded, then Yes loads scene 0.
        Assert.Equal(new[] { "ad show 16", "ad show 128", "scene 0" }, Host.Events);
    }

    [Fact]
    public void LeavingOrRestartingRestoresTimeAndShowsAnAdButForTheLastRestart()
    {
        var menu = Menu();
        Host.Events.Clear();
        foreach (Action leave in new Action[] { menu.MainMenu, menu.Restart, menu.Restart1, menu.Restart2, menu.Restart3,
            menu.Restart4, menu.Restart5, menu.Restart6 })
        {
            // Set to the paused value first, so each button is seen to restore 1.
            Time.timeScale = 0.01f;
            leave();
            Assert.Equal(1, Time.timeScale);
        }
        // Eight buttons give fifteen events: MainMenu and Restart through Restart5 each show ad
        // 128 before loading scenes 0 and 4 to 9, while Restart6 loads scene 10 with no ad.
        Assert.Equal(new[] { 0, 4, 5, 6, 7, 8, 9 }.SelectMany(i => new[] { "ad show 128", "scene " + i })
            .Append("scene 10"), Host.Events);
    }

    static CarSelect Picker(GameObject[] cars)
    {
        var select = new GameObject("CarSelect").AddComponent<CarSelect>();
        (select.GreenCar, select.RedCar, select.OrangeCar, select.SkyBlueCar, select.Bluecar, select.Yellowcar) =
            (cars[0], cars[1], cars[2], cars[3], cars[4], cars[5]);
        (select.Sel1, select.Sel2) = (new GameObject("Sel1"), new GameObject("Sel2"));
        // One frame runs Start, which shows only the first car and shows Sel1 or Sel2 by mode and
        // level.
        Host.Run();
        return select;
    }

    [Fact]
    public void CarSelectShowsTheCarNextAndPrePickWithinRange()
    {
        var cars = Cars();
        var select = Picker(cars);
        Assert.Equal(new[] { 0 }, Shown(cars));
        Assert.Equal(new[] { 1 }, Shown(new[] { select.Sel1, select.Sel2 }));
        // Pre at index 0 stays at 0: had it moved below 0, two Nexts would not end on car 2.
        select.Pre();
        select.Next();
        select.Next();
        Host.Run();
        Assert.Equal(new[] { 2 }, Shown(cars));
        // Five Nexts from car 2 would pass the last car; the choice stops at 5.
        for (int i = 0; i < 5; i++) select.Next();
        Host.Run();
        Assert.Equal(new[] { 5 }, Shown(cars));
        select.ChangeCar();
        select.ChangeCar1();
        select.Back();
        // In mode 0 these three calls record only two scene loads.
        Assert.Equal(new[] { "scene 2", "scene 0" }, Host.Events);
    }

    [Fact]
    public void CarSelectFollowsModeAndLevelReadAtStart()
    {
        ModeSelection.Select = levelSelection.Select = 1;
        var select = Picker(Cars());
        // Mode and level 1 show Sel1 instead of Sel2, and ChangeCar1 and ChangeCar together record
        // a single scene 2 load.
        Assert.Equal(new[] { 0 }, Shown(new[] { select.Sel1, select.Sel2 }));
        select.ChangeCar1();
        select.ChangeCar();
        Assert.Equal(new[] { "scene 2" }, Host.Events);
    }

    [Fact]
    public void RaceShowsOnlyThePickedCar()
    {
        // GlobalCar reads the static choice the car screen leaves; one frame shows car 4 and hides
        // the rest.
        CarSelect.Select = 4;
        var cars = Cars();
        var global = new GameObject("Race").AddComponent<GlobalCar>();
        (global.GreenCar, global.RedCar, global.OrangeCar, global.SkyBlueCar, global.Bluecar, global.Yellowcar) =
            (cars[0], cars[1], cars[2], cars[3], cars[4], cars[5]);
        Host.Run();
        Assert.Equal(new[] { 4 }, Shown(cars));
    }

    [Fact]
    public void CountDownSaysThreeTwoOneGoThenStartsTheRace()
    {
        var count = new GameObject("Race").AddComponent<CountDown>();
        count.Countdown = new GameObject("Countdown", false);
        var text = count.Countdown.AddComponent<Text>();
        GameObject[] race = { count.cam = new GameObject("cam"), count.Main = new GameObject("Main", false),
            count.MainCanvas = new GameObject("MainCanvas", false), count.Laptimer = new GameObject("Laptimer", false) };
        count.GetReady = new GameObject("GetReady").AddComponent<AudioSource>();
        count.GoAudio = new GameObject("GoAudio").AddComponent<AudioSource>();
        GameObject[] enemies = { count.EnemyCar1 = new GameObject("1"), count.EnemyCar2 = new GameObject("2"),
            count.EnemyCar3 = new GameObject("3"), count.EnemyCar4 = new GameObject("4"), count.EnemyCar5 = new GameObject("5") };
        Behaviour[] ai = enemies.Take(3).Select(e => (Behaviour)e.AddComponent<CarAIControl>())
            .Concat(enemies.Skip(3).Select(e => e.AddComponent<SWS.splineMove>())).ToArray();
        foreach (var car in ai) car.enabled = false;

        // The first frame starts the countdown but leaves it hidden.
        Host.Run();
        Assert.False(count.Countdown.activeSelf);
        foreach (string said in new[] { "3", "2", "1", "Go" })
        {
            // 3 appears 0.5 s after the first frame, and 2, 1 and Go each one second later, with a
            // GetReady sound for each number and GoAudio for Go.
            Host.Run(said == "3" ? 0.5f : 1);
            Assert.True(count.Countdown.activeSelf);
            Assert.Equal(said, text.text);
        }
        Assert.Equal(new[] { "sound GetReady", "sound GetReady", "sound GetReady", "sound GoAudio" }, Host.Events);
        // Go stays up for 1.9 s (19 frames) with the race still off and the enemies disabled; the
        // 20th frame hides it, shows Main, MainCanvas and Laptimer, hides cam and enables all five
        // enemy components.
        Host.Run(1.9f);
        Assert.True(count.Countdown.activeSelf);
        Assert.Equal(new[] { 0 }, Shown(race));
        Assert.DoesNotContain(ai, car => car.enabled);
        Host.Run();
        Assert.False(count.Countdown.activeSelf);
        Assert.Equal(new[] { 1, 2, 3 }, Shown(race));
        Assert.All(ai, car => Assert.True(car.enabled));
    }

    static End_script Finish(int place)
    {
        var car = new GameObject("Player");
        var end = car.AddComponent<End_script>();
        end.thisobject = car.AddComponent<lap_script>();
        end.position = car.AddComponent<player_pos_gui>();
        (end.YouWon, end.Youlost) = (new GameObject("YouWon", false), new GameObject("Youlost", false));
        (end.x, end.y) = (10, 100);
        // Before the finish flag is set, a frame draws no labels; width and height stay 0.
        Host.Run();
        Assert.Empty(Host.Labels);
        end.thisobject.hasfinished = true;
        end.thisobject.positionfinished = place;
        Host.Run();
        return end;
    }

    [Fact]
    public void EndOfRaceCountsDownFiveSecondsThenShowsTheWinPanel()
    {
        var end = Finish(1);
        // The place line sits 20 above y, at (10, 80), and the reload count at (x, y).
        Assert.Equal(new[] { "(10, 80) You Win 1st place!", "(10, 100) 5 seconds until reload" }, Host.Labels);
        // Forty frames later the count has dropped to 1, and neither panel is shown yet.
        Host.Run(4);
        Assert.Equal("(10, 100) 1 seconds until reload", Host.Labels[1]);
        Assert.False(end.YouWon.activeSelf || end.Youlost.activeSelf);
        Host.Run(1);
        // Eleven more frames take the count to 0 and turn on only YouWon.
        Host.Run();
        Assert.Equal("(10, 100) 0 seconds until reload", Host.Labels[1]);
        Assert.True(end.YouWon.activeSelf);
        Assert.False(end.Youlost.activeSelf);
    }

    [Theory]
    [InlineData(2, "Close, but not quite")]
    [InlineData(3, "3rd place, at least it isn't last!")]
    [InlineData(4, "Oh dear...you came last")]
    public void EndOfRaceShowsThePlaceAndTheLostPanelBelowFirst(int place, string message)
    {
        var end = Finish(place);
        Assert.Equal("(10, 80) " + message, Host.Labels[0]);
        // After 49 frames Youlost is still hidden and after two more it shows, so the losing panel
        // also waits about five seconds.
        Host.Run(4.9f);
        Assert.False(end.Youlost.activeSelf);
        Host.Run(0.2f);
        Assert.True(end.Youlost.activeSelf);
        Assert.False(end.YouWon.activeSelf);
    }

    static level_manage Levels(string saved)
    {
        // Saved before the frame, so Start reads it; sel starts inactive.
        PlayerPrefs.SetString("savedlevel", saved);
        var manage = new GameObject("Levels").AddComponent<level_manage>();
        (manage.level2, manage.level3, manage.level4, manage.level5, manage.level6, manage.sel) = (new GameObject("2"),
            new GameObject("3"), new GameObject("4"), new GameObject("5"), new GameObject("6"), new GameObject("sel", false));
        Host.Run();
        return manage;
    }

    [Fact]
    public void LevelButtonsFollowSavedProgressAndBackLoadsCarSelect()
    {
        // Menu's frame sets up ads so that Back records ad show 1; its events are cleared before
        // the level screen.
        Menu();
        Host.Events.Clear();
        var manage = Levels("Arcade2");
        // With Arcade2 saved, level2 is hidden and level3 to level6 and sel are shown.
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Shown(new[] { manage.level2, manage.level3, manage.level4,
            manage.level5, manage.level6, manage.sel }));
        manage.Back();
        Assert.Equal(new[] { "ad show 1", "scene 2" }, Host.Events);

        Host.NewScene();
        manage = Levels("Arcade4");
        // With Arcade4 saved, only level5, level6 and sel are shown.
        Assert.Equal(new[] { 3, 4, 5 }, Shown(new[] { manage.level2, manage.level3, manage.level4,
            manage.level5, manage.level6, manage.sel }));
    }

    [Fact]
    public void LevelClickGoesThroughLoadingToTheLevel()
    {
        Menu();
        var level = new GameObject("Arcade3").AddComponent<level_selection>();
        level.levelname = "Arcade3";
        level.OnMouseDown();
        // NewScene drops the clicked object, so the level name reaches the loading scene through
        // state that outlives it; one loading frame hides ad type 2 and loads Arcade3.
        Host.NewScene();
        new GameObject("Loading").AddComponent<loadingscript>();
        Host.Run();
        Assert.Equal(new[] { "ad show 16", "ad show 1", "scene Loading", "ad hide 2", "scene Arcade3" }, Host.Events);
    }

    [Fact]
    public void NextLevelSavesProgressAndLoadsIt()
    {
        Menu();
        var next = new GameObject("Next").AddComponent<resume>();
        next.levelname = "Arcade5";
        next.nextlevel();
        // nextlevel saves the name under savedlevel and records ad show 128, then the Arcade5
        // load.
        Assert.Equal("Arcade5", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal(new[] { "ad show 16", "ad show 128", "scene Arcade5" }, Host.Events);
    }
}
