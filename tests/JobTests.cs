// One test for each job in shared/JOBS.md, run through the start as the program joins the scripts,
// then the rules the jobs rest on. The engine stand-in keeps static state, so nothing runs in parallel.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor below runs before every test. The
/// static engine state carries over from the test before unless it is reset there.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Deleting the prefs file makes every stored key read 0, and the screen goes back to 1920 x
    /// 1080 fullscreen. Loading Menu clears the previous test's objects and coroutines. The cursor
    /// and quality level are not reset here.
    /// </summary>
    public JobTests()
    {
        File.Delete(PlayerPrefs.file);
        Application.quit = false;
        Screen.SetResolution(1920, 1080, true);
        Game.Load("Menu");
    }

    /// <summary>
    /// Each line goes through Game.Run, which loads any requested scene at its end, so the next
    /// line already sees the new scene.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Game.Run(line);
        }
    }

    /// <summary>
    /// This captures only what one command prints, then puts the real console back.
    /// </summary>
    static string Output(string line)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        Game.Run(line);
        Console.SetOut(console);
        return output.ToString();
    }

    /// <summary>
    /// This acts as a fresh run of the program: Main loads Menu again and reads lines until quit or
    /// end of input. Only the prefs file carries values from one run to the next.
    /// </summary>
    static void RunProgram(string input)
    {
        Console.SetIn(new StringReader(input));
        Game.Main();
    }

    /// <summary>
    /// Looks only in the loaded scene, and throws if no object has that name.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    static bool Shown(string name) => Find(name).activeSelf;

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    /// <summary>
    /// In Menu, Win and Lose every script sits on the Canvas object.
    /// </summary>
    static T Script<T>() => Find("Canvas").GetComponent<T>();

    [Fact]
    public void MenuPanels()
    {
        Run("main_Menu Play");
        Assert.True(Shown("play_menu"));
        Assert.False(Shown("section_menu"));
        Run("main_Menu back");
        Assert.True(Shown("section_menu"));
        Assert.False(Shown("play_menu"));
        Run("main_Menu Options");
        Assert.True(Shown("options_menu"));
        Assert.False(Shown("section_menu"));
        Run("main_Menu back");
        Assert.True(Shown("section_menu"));
        Assert.False(Shown("options_menu"));
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        // Quit on the first line stops Main before it reads "main_Menu Play", so play_menu stays
        // hidden.
        RunProgram("main_Menu Quit\nmain_Menu Play\n");
        Assert.True(Application.quit);
        Assert.False(Shown("play_menu"));
    }

    [Fact]
    public void NewGameBehindConfirmation()
    {
        Run("play_menu newgame");
        Assert.True(Shown("Areyousure"));
        Assert.False(Shown("Menu"));
        Run("play_menu newgame_no");
        Assert.False(Shown("Areyousure"));
        Assert.True(Shown("Menu"));
        // Level_Selection stores 4 and loads Level 4, and "load Menu" comes back. newgame alone
        // only asks, so the stored 4 survives until the answer is yes.
        Run("Level_Selection Level_4", "load Menu", "play_menu newgame");
        Assert.Equal(4, PlayerPrefs.GetInt("level"));
        Run("play_menu newgame_yes");
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal(1, PlayerPrefs.GetInt("gamemode"));
        Assert.Equal("Level 1", Game.scene);
    }

    [Fact]
    public void ContinueLoadsTheLevelStoredInAnEarlierRun()
    {
        // With fresh prefs, level is 0, and continue is expected to leave the scene at Menu.
        Run("play_menu continuegame");
        Assert.Equal("Menu", Game.scene);
        // The first run stores level 4 in the file; the second, separate run reads it there.
        RunProgram("Level_Selection Level_4\n");
        RunProgram("play_menu continuegame\n");
        Assert.Equal(1, PlayerPrefs.GetInt("gamemode"));
        Assert.Equal("Level 4", Game.scene);
    }

    [Fact]
    public void SpeedrunStartsAtLevelOne()
    {
        // After level 6 was stored, speedrun is expected to store level 1 and gamemode 2.
        Run("Level_Selection Level_6", "load Menu", "play_menu startspeedrun");
        Assert.Equal(2, PlayerPrefs.GetInt("gamemode"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal("Level 1", Game.scene);
    }

    [Fact]
    public void LevelSelectStoresAndLoadsEachLevel()
    {
        // Menu is loaded first each time because Level_Selection exists only in the Menu scene.
        for (int level = 1; level <= 10; level++)
        {
            Run("load Menu", "Level_Selection Level_" + level);
            Assert.Equal(level, PlayerPrefs.GetInt("level"));
            Assert.Equal("Level " + level, Game.scene);
        }
    }

    [Fact]
    public void ExtrasOpenOnlyInASupporterBuild()
    {
        // Outside a supporter build, openmenu is expected to open an address and leave the panels
        // as they were.
        Assert.Contains("opened https://gamestudio.example/project-45", Output("Extras_menu openmenu"));
        Assert.True(Shown("section_menu"));
        Assert.False(Shown("extra_menu"));
        // This sets the field on the script of the Menu already loaded; no load follows, so Output
        // uses the same instance.
        Script<Extras_menu>().SupporterVesion = true;
        Assert.DoesNotContain("opened", Output("Extras_menu openmenu"));
        Assert.False(Shown("section_menu"));
        Assert.True(Shown("extra_menu"));
    }

    [Fact]
    public void ExtrasSubPanels()
    {
        Script<Extras_menu>().SupporterVesion = true;
        Run("Extras_menu openmenu", "Extras_menu levelselect");
        Assert.True(Shown("level_select"));
        Assert.False(Shown("extra_menu"));
        Run("Extras_menu closemenu", "Extras_menu openmenu", "Extras_menu extralevels");
        Assert.True(Shown("Extra_Levels"));
        Assert.False(Shown("extra_menu"));
        Run("Extras_menu closemenu");
        // After closemenu, section_menu is the only one of the four panels still shown.
        Assert.Equal(new[] { "section_menu" },
            new[] { "section_menu", "extra_menu", "level_select", "Extra_Levels" }.Where(Shown));
    }

    [Fact]
    public void SupporterLevelsPanel()
    {
        Run("Extra_Levels_menu Supporterlvls");
        Assert.True(Shown("Supporter_Levels"));
        Run("Extra_Levels_menu Closemenus");
        Assert.False(Shown("Supporter_Levels"));
    }

    [Fact]
    public void SupporterLevelsStoreAndLoadEachLevel()
    {
        for (int level = 1; level <= 3; level++)
        {
            // Supporter level n is expected to store 100 + n, for example 101 for SLevel 1.
            Run("load Menu", "Supporterlvls_select Support_" + level);
            Assert.Equal(100 + level, PlayerPrefs.GetInt("level"));
            Assert.Equal("SLevel " + level, Game.scene);
        }
    }

    [Fact]
    public void ResolutionListsTheModesAndSetsTheChosenOne()
    {
        Dropdown dropdown = Find("ResDropdown").GetComponent<Dropdown>();
        Assert.Equal(new[] { "1280 x 720", "1920 x 1080", "1920 x 1080", "2560 x 1440" }, dropdown.options);
        // The current 1920 x 1080 stands at 1 and at 2: the last match is chosen.
        Assert.Equal(2, dropdown.value);
        Assert.Equal("1920 x 1080", dropdown.caption);
        // The bool and int words are converted by Call; index 0 picks the first mode, 1280 x 720.
        Run("Options_Menu Setfullscreen false", "Options_Menu Setresolution 0");
        Assert.Equal((1280, 720), (Screen.currentResolution.width, Screen.currentResolution.height));
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void FullscreenForcedOnAtLoadThenWindowed()
    {
        // Loading Menu is expected to force fullscreen and the toggle back on, and a later call is
        // expected to take effect.
        Run("Options_Menu Setfullscreen false", "load Menu");
        Assert.True(Screen.fullScreen);
        Assert.True(Find("FullscreenToggle").GetComponent<Toggle>().isOn);
        Run("Options_Menu Setfullscreen false");
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void QualityLevel()
    {
        Run("Options_Menu SetQuality 2");
        Assert.Equal(2, QualitySettings.GetQualityLevel());
    }

    /// <summary>
    /// The stored level picks the target: 3 gives Level 3 and 103 gives SLevel 3. Level 0 on Lose
    /// and 101 on Win leave the scene where it was. Win's nextlevel is expected to load the stored
    /// level 5 itself, not level 6.
    /// </summary>
    [Theory]
    [InlineData("Lose", "lose_scene retry", 3, "Level 3")]
    [InlineData("Lose", "lose_scene retry", 103, "SLevel 3")]
    [InlineData("Lose", "lose_scene retry", 0, "Lose")]
    [InlineData("Win", "win_scene nextlevel", 5, "Level 5")]
    [InlineData("Win", "win_scene nextlevel", 101, "Win")]
    public void ResultScreensLoadTheStoredLevelOrTheMenu(string screen, string again, int level, string loads)
    {
        PlayerPrefs.SetInt("level", level);
        Run("load " + screen, again);
        Assert.Equal(loads, Game.scene);
        // The first word of the command is the script name, giving "lose_scene backtomenu" or
        // "win_scene backtomenu".
        Run("load " + screen, again.Split(' ')[0] + " backtomenu");
        Assert.Equal("Menu", Game.scene);
    }

    [Fact]
    public void TimerShowsTheClockAndStopsWithTheTimeStored()
    {
        // The first trigger starts the timer; 65 seconds show as minutes and seconds, "1 : 5",
        // with no zero padding.
        Run("load Level 1", "Timer_Toggle OnTriggerEnter", "wait 65");
        Assert.Equal("1 : 5", Text("Time_display"));
        // The second trigger stops the timer, so the display stays frozen through the wait and 65
        // is stored.
        Run("Timer_Toggle OnTriggerEnter", "wait 3");
        Assert.Equal("1 : 5", Text("Time_display"));
        Assert.Equal(65, PlayerPrefs.GetInt("Time"));
        // Stopped and started again at once, it goes on from where it stood, at one second a second.
        Run("Timer_Toggle OnTriggerEnter", "Timer_Toggle OnTriggerEnter", "Timer_Toggle OnTriggerEnter", "wait 2");
        Assert.Equal("1 : 7", Text("Time_display"));
        // This trigger stops it at 67, so the 3 seconds waited while it was stopped do not count.
        Run("Timer_Toggle OnTriggerEnter");
        Assert.Equal(67, PlayerPrefs.GetInt("Time"));
    }

    [Fact]
    public void TimerCarriesIntoHoursAndStoresTheTotal()
    {
        // 3725 seconds are 1 hour, 2 minutes and 5 seconds, shown as "1 : 2 : 5".
        Run("load SLevel 2", "Timer_Toggle OnTriggerEnter", "wait 3725");
        Assert.Equal("1 : 2 : 5", Text("Time_display"));
        Run("Timer_Toggle OnTriggerEnter");
        Assert.Equal(3725, PlayerPrefs.GetInt("Time"));
    }

    [Fact]
    public void ResultScreenShowsTheTimeWithHoursOnlyWhenNonzero()
    {
        // The Win screen is expected to read the stored time when it loads: 65 seconds give "1 :
        // 5", with no hours part.
        PlayerPrefs.SetInt("Time", 65);
        Run("load Win");
        Assert.Equal("Your Time 1 : 5", Text("Timebox"));
        PlayerPrefs.SetInt("Time", 3725);
        Run("load Win");
        Assert.Equal("Your Time 1 : 2 : 5", Text("Timebox"));
    }

    [Theory]
    [InlineData("Menu")]
    [InlineData("Win")]
    [InlineData("Lose")]
    public void CursorBackOn(string scene)
    {
        // The cursor is hidden and locked before the load, so only the loaded scene can bring it
        // back.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        Run("load " + scene);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
    }

    [Fact]
    public void SubtitlesRunThenTheBarricadeGoes()
    {
        // Waits add up on the game clock: 1 + 5 + 43.9 = 49.9 seconds keeps the barricade, and the
        // last 0.1 seconds reach 50, where it is expected to go.
        Run("load Level 9", "wait 1");
        Assert.Equal("press [G] to skip", Text("textBox"));
        Run("wait 5");
        Assert.EndsWith("Howdy subject", Text("textBox"));
        Run("wait 43.9");
        Assert.True(Shown("barricade"));
        Run("wait 0.1");
        Assert.False(Shown("barricade"));
    }

    [Fact]
    public void GSkipsTheSubtitles()
    {
        // At 6 seconds, one frame with G down runs Update; the barricade is expected to go at
        // once, and the text is still expected to end on its last line.
        Run("load Level 9", "wait 6", "key G");
        Assert.False(Shown("barricade"));
        Run("wait 45");
        Assert.EndsWith("Howdy subject", Text("textBox"));
    }
}
