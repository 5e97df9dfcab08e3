using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts whole seconds carried into minutes and hours, and saves the total under the "Time" key
/// when stopped.
/// </summary>
public class Timer_Main : MonoBehaviour
{
    public int Time;
    public int Seconds;
    public int Minutes;
    public int Hours;
    public bool Timer_counting;
    public GameObject Time_display;

    /// <summary>
    /// Each call flips the clock, so one toggle starts it and the next stops it and saves.
    /// </summary>
    public void Start_stop_timer()
    {
        if (Timer_counting == true)
        {
            Timer_counting = false;
            StopAllCoroutines();
            Endtime();
        }
        else
        {
            Timer_counting = true;
            StartCoroutine(Counting());

        }
    }
    public void Displaytime()
    {
        if ( Hours == 0)
        {
            // Values are not zero-padded, so 2 minutes 5 seconds shows as "2 : 5".
            Time_display.GetComponent<Text>().text = (Minutes + " : " + Seconds);
        }
        else
        {
            Time_display.GetComponent<Text>().text = (Hours + " : " + Minutes + " : " + Seconds);
        }

            // Each tick starts the next one, so the clock keeps running one second at a time until
            // Start_stop_timer stops it and ends the tick still waiting.
            StartCoroutine(Counting());
    }
    public IEnumerator  Counting()
    {
        if (Timer_counting == true)
        {
            yield return new WaitForSeconds(1);
            Seconds++;
            Checktime();
        }
    }

    public void Checktime()
    {
        if (Seconds >= 60)
        {
            Minutes++;
            Seconds = 0;

        }
        if (Minutes >= 60)
        {
            Hours++;
            Minutes = 0;
        }
        Displaytime();
    }

    public void Endtime()
    {
        // Folds everything into seconds, leaving the clock as it stands: 1 h 2 min 5 s gives 62
        // minutes, then 5 + 3720 = 3725.
        Time = Seconds + ((Minutes + (Hours * 60)) * 60);
        PlayerPrefs.SetInt("Time", Time);
    }
}
