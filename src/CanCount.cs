/*
 * Counts objects tagged Can inside this trigger, adding one on enter and taking one away on exit,
 * and tells Main after each change.
 */
using UnityEngine;

public class CanCount : MonoBehaviour
{
    public int canCount;

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Can")
        {
            canCount++;
            Main.Instance.CanChange();
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "Can")
        {
            canCount--;
            Main.Instance.CanChange();
        }
    }
}
