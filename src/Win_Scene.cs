using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// nextlevel loads whatever level is stored, so it only moves forward if the stored value was
/// already advanced.
/// </summary>
public class win_scene: MonoBehaviour
{ 
    public int Level;

    public void Awake()
    {
        Level = PlayerPrefs.GetInt("level");
    }
    /// <summary>
    /// Only 1 to 10 are handled here, unlike the 101 to 103 values on the lose screen.
    /// </summary>
    public void nextlevel(){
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

    public void backtomenu(){
        // Uses build index 1, the same as the lose screen.
        SceneManager.LoadScene(1);
    }
}
