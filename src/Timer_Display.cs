/*
 * Reads a stored total of seconds and shows it as minutes and seconds, or as hours, minutes and
 * seconds once it reaches an hour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer_Display: MonoBehaviour
{
    public Text Timebox;
    public int Time;
    public int Seconds;
    public int Minutes;
    public int Hours;
    public void Start()
    {
        Time = PlayerPrefs.GetInt("Time");
        Seconds = Time;
        // Repeated subtraction carries whole minutes out: 3725 becomes 62 minutes and 5 seconds,
        // then the next loop makes it 1 hour, 2 minutes, 5 seconds.
        while (Seconds >= 60)
        {
            if(Seconds >= 60)
            {
                Minutes++;
                Seconds -= 60;
            }
        }

        while (Minutes >= 60)
        {
            if(Minutes >= 60)
            {
                Hours++;
                Minutes -= 60;
            }
        } 
        Showtime();
    }


    public void Showtime()
    {
        if (Hours == 0)
        {
            // Numbers print without zero padding, so 65 seconds shows as "1 : 5".
            Timebox.text = "Your Time " + Minutes + " : " + Seconds;
        }
        else
        {
            Timebox.text = "Your Time " + Hours + " : " + Minutes + " : " + Seconds;
        }

    }
}
