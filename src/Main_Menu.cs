/*
 * Switches between three menu panels by toggling their active state: Play and Options hide the
 * section panel and show one sub-panel, back hides both sub-panels and restores the section panel,
 * and Quit exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main_Menu : MonoBehaviour
{
    public GameObject section_menu;
    public GameObject play_menu;
    public GameObject options_menu;

    public void Play(){
        section_menu.SetActive(false);
        this.play_menu.SetActive(true);
    }

    public void Options(){
        section_menu.SetActive(false);
        options_menu.SetActive(true);
    }


    public void Quit(){
        Application.Quit();
    }

    public void back(){
        this.play_menu.SetActive(false);        
        options_menu.SetActive(false);
        section_menu.SetActive(true);
    }
}
