/*
 * Jiggles the object along world x. It counts down 30 frames, then shifts 0.001 units, alternating
 * direction each time; the first shift is to the left. Because timing is counted in frames, it
 * swings between its start x and 0.001 left of it, moving once every 31 frames.
 */
using UnityEngine;

public class JahuaHuaCan : MonoBehaviour
{
    private bool isInc = false;
    int delay = 30;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (delay == 0)
        {
            if (isInc)
            {
                transform.position = new Vector3(transform.position.x + 0.001f, transform.position.y, transform.position.z);
                isInc = false;
            }
            else
            {
                transform.position = new Vector3(transform.position.x - 0.001f, transform.position.y, transform.position.z);
                isInc = true;
            }
            delay = 30;
        }
        else
        {
            delay--;
        }
    }
}
