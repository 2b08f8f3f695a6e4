/*
 * Runs one can-dispensing machine. Trigger events count the cans sitting in its outlet, and a ball
 * hit reports the machine to its manager. AddCans spawns cans when asked, and SelfDestroy
 * unregisters the machine, then frees its parts to physics. The manager sets machineManager before
 * any of these calls run.
 */
using System.Collections;
using UnityEngine;


public class Machine : MonoBehaviour
{

    [System.NonSerialized]
    public MachineManeger machineManager;
    public GameObject flame;

    public GameObject machine;
    public GameObject redButton;
    
    /// <summary>
    /// Only the first AddCans call plays the machine's own animation, which is switched off again
    /// after one second.
    /// </summary>
    bool firstAdd = true;


    /// <summary>
    /// Net count of Can-tagged colliders inside the trigger; any non-zero value makes IsBlocked
    /// return true.
    /// </summary>
    int canCount = 0;

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Can")
            canCount++;
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "Can")
            canCount--;
    }
    private void OnCollisionEnter(Collision coll)
    {
        if (coll.collider.tag == "Ball")
        {
            machineManager.MachineCollision(this);
        }
    }

    public void AddCans(Transform cansPrefab)
    {
        if (firstAdd)
        {
            machine.GetComponent<Animator>().enabled = true;
            firstAdd = false;
            StartCoroutine(UnableAnimator(machine.transform));
        }
        Transform newCan = (Transform)Instantiate(cansPrefab);
        newCan.parent = transform;
        newCan.localPosition = new Vector3(0, 0, 0);
        newCan.localRotation = new Quaternion(0, 0, 0, 0);
        // Reparenting keeps the world pose, so the can leaves the machine's hierarchy at the spawn
        // point.
        newCan.parent = transform.parent.parent;
        StartCoroutine(UnableAnimator(newCan));

    }

    IEnumerator UnableAnimator(Transform tr)
    {
        yield return new WaitForSeconds(1);
        tr.GetComponent<Animator>().enabled = false;
    }


    public bool IsBlocked()
    {
        if (canCount == 0)
            return false;
        else
            return true;
    }

    void CreateExplosion()
    {
        foreach (Rigidbody r in machine.GetComponentsInChildren<Rigidbody>())
        {
            r.isKinematic = false;
        }
        flame.SetActive(true);
    }

    public void SelfDestroy()
    {
        machineManager.DestroyMachine(this);
        GetComponent<Animator>().enabled = true;
        // The explosion follows one second after the animator starts; making the rigidbodies
        // non-kinematic hands the parts over to physics.
        Invoke("CreateExplosion", 1f);
    }

}
