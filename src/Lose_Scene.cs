/*
 * Reads the saved level number from player prefs when the object wakes, and on retry reloads the
 * scene that number maps to; backtomenu loads the scene at build index 1 instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class lose_scene: MonoBehaviour
{
/// <summary>
/// Copied from the "level" key in Awake; retry reads this field and never re-reads the prefs
/// itself.
/// </summary>
public int Level;

public void Awake()
{
    Level = PlayerPrefs.GetInt("level");
}


/// <summary>
/// Values 1 to 10 load "Level N" and 101 to 103 load "SLevel 1" to "SLevel 3", so 102 loads "SLevel
/// 2"; any other value, including the 0 GetInt returns for a missing key, loads nothing.
/// </summary>
public void retry(){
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


    if (Level == 101)
    {
        SceneManager.LoadScene("SLevel 1");
    }
    if (Level == 102)
    {
        SceneManager.LoadScene("SLevel 2");
    }
    if (Level == 103)
    {
        SceneManager.LoadScene("SLevel 3");
    }

}

public void backtomenu(){
    SceneManager.LoadScene(1);
}
}
