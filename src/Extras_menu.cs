/*
 * Switches between menu panels by turning GameObjects on and off. With SupporterVesion set,
 * openmenu swaps the section menu for the extras menu, and without it a web page opens instead.
 * From the extras menu, levelselect and extralevels each open one sub-panel.
 */
using UnityEngine;

public class Extras_menu : MonoBehaviour
{

    public GameObject section_menu;
    public GameObject extra_menu;
    public GameObject level_select;
    public GameObject Extra_Levels;
    public bool SupporterVesion;

    public void openmenu()
    {
        if (SupporterVesion == true)
        {
            section_menu.SetActive(false);
            extra_menu.SetActive(true);
        }
        else
        {
            Application.OpenURL("https://gamestudio.example/project-45");
        }
    }
    public void closemenu()
    {
        extra_menu.SetActive(false);
        section_menu.SetActive(true);
        // closemenu hides both sub-panels, so it returns to the section menu from whichever one is
        // open.
        level_select.SetActive(false);
        Extra_Levels.SetActive(false);
    }
    public void levelselect()
    {
        extra_menu.SetActive(false);
        level_select.SetActive(true);
    }
    public void extralevels()
    {
        extra_menu.SetActive(false);
        Extra_Levels.SetActive(true);
    }
}
