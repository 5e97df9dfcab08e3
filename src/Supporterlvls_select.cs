/*
 * Loads the three supporter scenes under the same "level" key as Level_Selection. It stores 101 to
 * 103, which keeps these apart from the main levels 1 to 10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Supporterlvls_select : MonoBehaviour
{
    public int Level;

    public void Awake()
    {

        Level = PlayerPrefs.GetInt("level");
    }

    public void Support_1()
    {
        Level = 101;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("SLevel 1");
    }
    public void Support_2()
    {
        Level = 102;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("SLevel 2");
    }
    public void Support_3()
    {
        Level = 103;
        PlayerPrefs.SetInt("level", Level);
        SceneManager.LoadScene("SLevel 3");
    }


}
