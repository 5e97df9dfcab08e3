/*
 * Drives the play menu: it shows a confirm panel before a new game, writes the chosen level and
 * game mode to player prefs, and loads the matching level scene. Awake reads the saved level so
 * continuegame can resume it, while newgame_yes and startspeedrun reset it to 1 before loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class play_menu : MonoBehaviour
{
    public int Level; 
    /// <summary>
    /// 1 for normal play and 2 for speedrun, as set by the methods below; saved under "gamemode".
    /// </summary>
    public int Gamemode;
    public GameObject Menu;
    public GameObject Areyousure;

    public void Awake()
    {
        Level = PlayerPrefs.GetInt("level");
    }
    public void newgame(){
        Menu.SetActive(false);
        Areyousure.SetActive(true);
    }
    public void newgame_no(){
        Areyousure.SetActive(false);
        Menu.SetActive(true);
    }
    public void newgame_yes(){
        //set the level to 1 and start the game
        Level = 1;
        // Saved before loading so scenes that read "level" on wake, such as the win and lose
        // scenes, see the new value.
        PlayerPrefs.SetInt("level",Level);
        Gamemode = 1;
        PlayerPrefs.SetInt("gamemode",Gamemode);
        loadlevel();
    }

    public void continuegame(){
        //load the game
        Gamemode = 1;
        PlayerPrefs.SetInt("gamemode",Gamemode);
        loadlevel();
    }

    public void startspeedrun(){
        Gamemode = 2;
        PlayerPrefs.SetInt("gamemode",Gamemode);
        Level = 1;
        PlayerPrefs.SetInt("level",Level);
        loadlevel();
    }

    /// <summary>
    /// Only values 1 to 10 load a scene; any other saved level, including 0 from a missing key or
    /// 101 to 103 that retry accepts, leaves the menu in place.
    /// </summary>
    public void loadlevel(){
        if (Level == 1)
        {
            SceneManager.LoadScene("Level 1");
        }
        if (Level == 2)
        {
            SceneManager.LoadScene("Level 2");
        }
        if (Level == 3)
        {
            SceneManager.LoadScene("Level 3");
        }
        if (Level == 4)
        {
            SceneManager.LoadScene("Level 4");
        }
        if (Level == 5)
        {
            SceneManager.LoadScene("Level 5");
        }
        if (Level == 6)
        {
            SceneManager.LoadScene("Level 6");
        }
        if (Level == 7)
        {
            SceneManager.LoadScene("Level 7");
        }
        if (Level == 8)
        {
            SceneManager.LoadScene("Level 8");
        }
        if (Level == 9)
        {
            SceneManager.LoadScene("Level 9");
        }
        if (Level == 10)
        {
            SceneManager.LoadScene("Level 10");
        }
    }
}
