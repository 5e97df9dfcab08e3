/*
 * Shows the supporter levels panel, calling Closemenus first to hide that same panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Extra_Levels_menu : MonoBehaviour
{

    public GameObject Supporter_Levels;
    public void Closemenus()
    {
        Supporter_Levels.SetActive(false);
    }
    public void Supporterlvls()
    {
        Closemenus();
        Supporter_Levels.SetActive(true);
    }
}
