/*
 * Any collider entering this trigger starts or stops TM's timer.
 */
using UnityEngine;

public class Timer_Toggle : MonoBehaviour
{
    public Timer_Main TM;
    public void OnTriggerEnter(Collider other)
    {
        TM.Start_stop_timer();
    }
}
