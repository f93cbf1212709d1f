/*
 * Counts down whole seconds on a label, starting from the value passed to init. Update checks
 * wall-clock ticks each frame to drive the count. When the count reaches 0 the GameObject
 * deactivates itself. SetSoundTime picks one remaining count at which a clock sound plays through
 * the SoundManager on the UI object.
 */
using System;
using UnityEngine;

public class Clock : MonoBehaviour
{
    public UILabel lab_time;
    int time = 0;
    int soundTime = 0;

    /// <summary>
    /// Tick stamp of the last decrement; init resets it so the first second is counted from that
    /// call.
    /// </summary>
    long beforTime = System.DateTime.Now.Ticks;
    public void init(int time)
    {
        beforTime = System.DateTime.Now.Ticks;
        this.time = time;
        lab_time.text = "" + time;
        soundTime = 0;
    }

    public void SetSoundTime(int time)
    {
        this.soundTime = time;
    }

    public int getLenTime()
    {
        return this.time;
    }
    void Update()
    {
        long currTimer = System.DateTime.Now.Ticks;
        // Elapsed time is truncated to whole seconds, and the stamp then moves to now rather than
        // forward by one second. A frame arriving after 1.4 s therefore decrements once and the
        // extra 0.4 s is dropped.
        int timePassedSecs = (int)((currTimer - beforTime) / TimeSpan.TicksPerSecond);
        if (timePassedSecs >= 1)
        {
            beforTime = currTimer;
            time--;
            lab_time.text = "" + time;
            if (time == 0)
            {
                this.gameObject.SetActive(false);
            }
            // A soundTime of 0 means no sound. For example, init(10) with SetSoundTime(3) plays
            // the sound on the tick that changes the label to 3.
            if (soundTime != 0 && soundTime == time)
            {
                GameObject gamecontrol = GameObject.Find("GameScene/Camera/UI");
                gamecontrol.GetComponent<SoundManager>().PlaySound("clock");
            }



        }

    }

}
