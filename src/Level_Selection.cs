/*
 * Loads one of ten numbered level scenes, first saving the chosen number under the "level"
 * PlayerPrefs key. Each Level_N method sets the field, saves it, then loads the scene named "Level
 * N". Awake reads the key back into Level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level_Selection : MonoBehaviour
{
    public int Level;

    public void Awake()
    {
       
        // With no saved "level" key, GetInt returns 0, so Level is 0 until some level has been
        // picked.
        Level = PlayerPrefs.GetInt("level");
    }
    public void Level_1()
    {
        Level = 1;
        // Supporterlvls_select writes to the same "level" key.
        PlayerPrefs.SetInt("level", Level);
        // The name must match a scene in the build settings, or the load fails.
        SceneManager.LoadScene("Level 1");
    }
    public void Level_2()
    {
        Level = 2;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 2");
    }
    public void Level_3()
    {
        Level = 3;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 3");
    }
    public void Level_4()
    {
        Level = 4;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 4");
    }
    public void Level_5()
    {
        Level = 5;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 5");
    }
    public void Level_6()
    {
        Level = 6;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 6");
    }
    public void Level_7()
    {
        Level = 7;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 7");
    }
    public void Level_8()
    {
        Level = 8;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 8");
    }
    public void Level_9()
    {
        Level = 9;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 9");
    }
    public void Level_10()
    {
        Level = 10;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("Level 10");
    }


}
