/*
 * Fills a resolution dropdown from the screen's supported resolutions and applies the quality,
 * fullscreen and resolution values passed in from UI callbacks. Awake forces fullscreen on and
 * stores the resolution array that Setresolution later indexes, so dropdown positions line up with
 * array positions.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Options_Menu : MonoBehaviour
{
    public Toggle FullscreenToggle;
    /// <summary>
    /// Kept in the same order as the dropdown entries; filled once in Awake.
    /// </summary>
    Resolution [] resolutions;
    public Dropdown ResDropdown;

    public void Awake()
    {
        Screen.fullScreen = true;
        FullscreenToggle.isOn = true;
        resolutions = Screen.resolutions;
        ResDropdown.ClearOptions();
        List <string> options = new List<string>();
        int currentResolutionIndex = 0;
        for (int i = 0; i < resolutions.Length; i++)
        {
            string option = resolutions[i].width + " x " + resolutions[i].height;
            options.Add(option);
            // If several entries share the current width and height, such as ones differing only
            // in refresh rate, the last match wins because the index is overwritten on each match.
            if (resolutions[i].width == Screen.currentResolution.width && resolutions[i].height == Screen.currentResolution.height)
            {
                currentResolutionIndex = i;
            }    
        }
        ResDropdown.AddOptions(options);
        ResDropdown.value = currentResolutionIndex;
        ResDropdown.RefreshShownValue();
    }

    public void SetQuality (int Qualityindex){
        QualitySettings.SetQualityLevel(Qualityindex);
    }
    public void Setfullscreen (bool isFullscreen){
        Screen.fullScreen = isFullscreen;
    }

    public void Setresolution(int Resolutionindex){
        // Resolutionindex is a dropdown position and is in range only because the options were
        // built one-to-one from this array.
        Resolution resolution = resolutions[Resolutionindex];
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
    }
}
