/*
 * Counts a delay down by each frame's deltaTime and calls the callback once, when the time left
 * reaches zero or less. StartTime arms the timer. SetTime only changes the time left, so it
 * matters just while the timer runs.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    private float timeLeft;
    private bool isRunning;
    private System.Action callback;

    public void StartTime(float seconds, System.Action callback)
    {
        timeLeft = seconds;
        this.callback = callback;
        isRunning = true;
    }

    public void SetTime(float seconds)
    {
        timeLeft = seconds;
    }

    void Update()
    {
        if (isRunning)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0)
            {
                isRunning = false;
                callback();
            }
        }
    }
}
