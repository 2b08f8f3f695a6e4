/*
 * Chooses, after every shot, which machine gets a new batch of cans. Update waits until an object
 * named Balls exists, then runs Init once; after that, each change of ShootBall.index triggers
 * AddCans. A ball hitting a machine stores that machine's slot in machineId, so the next batch is
 * explosion cans for it; otherwise regular cans go to a random free machine. Destroyed machines
 * leave null slots that every selection step skips.
 */
using UnityEngine;

public class MachineManeger : MonoBehaviour
{


    /// <summary>
    /// id = 0 -> Regular Cans
    /// id > 0 -> Explosion Cans in machine id - 1
    /// </summary>
    [System.NonSerialized]
    public int machineId = 0;
    private bool wasInit = false;

    private int ballsIndex;
    private ShootBall SBScript;


    public Transform regularCansPrefab;
    public Transform explosionCansPrefab;
    public GameObject fakeCan;

    public Machine[] machineObjects;
    private GameObject[] redButons;
    bool[] isMachineBlocked;



    void Init()
    {
        SBScript = FindObjectOfType<ShootBall>();
        ballsIndex = SBScript.index;

        redButons = new GameObject[machineObjects.Length];
        isMachineBlocked = new bool[machineObjects.Length];
        for (int i = 0; i < isMachineBlocked.Length; i++)
        {
            isMachineBlocked[i] = false;
        }

        foreach (Machine machineObject in machineObjects)
        {
            machineObject.machineManager = this;
        }
        for (int i = 0; i < machineObjects.Length; i++)
        {
            machineObjects[i].machineManager = this;
            redButons[i] = machineObjects[i].redButton;
        }

        // Init needs at least three machines; slot 2 gets the starting regular cans.
        machineObjects[2].AddCans(regularCansPrefab);
    }


    void CheekMachines()
    {
        for (int i = 0; i < machineObjects.Length; i++)
        {
            if (machineObjects[i] != null)
                isMachineBlocked[i] = machineObjects[i].IsBlocked();
        }
    }

    void AddRegularCans()
    {
        //añadir latas Regulares
        int index = Random.Range(0, machineObjects.Length);
        if(machineObjects[index] != null && isMachineBlocked[index] == false)
        {
            machineObjects[index].AddCans(regularCansPrefab);
        }
        else
        {
            int i;
            // Walks forward from index with wraparound until it finds a non-null, unblocked slot.
            // With 3 slots, slot 1 blocked, slot 2 null and slot 0 free, a start at index 1 stops
            // at i = 2 and slot 0 gets the cans; if no slot qualifies, i reaches Length and
            // nothing is added.
            for (i = 0; (machineObjects[(index + i) % machineObjects.Length] == null || isMachineBlocked[(index + i) % machineObjects.Length]) && i < machineObjects.Length; i++)
            {
            }
            if (i != machineObjects.Length)
                machineObjects[(index + i) % machineObjects.Length].AddCans(regularCansPrefab);
        }




    }

    void AddCans()
    {
        // Blocked flags are refreshed first so both branches see the current can counts.
        CheekMachines();
        if (machineId == 0)
        {
            AddRegularCans();
        }
        else
        {
            print(machineId);
            print(machineObjects[machineId - 1]);
            print(isMachineBlocked[machineId - 1]);
            if (machineObjects[machineId - 1] != null && isMachineBlocked[machineId - 1] == false)
            {
                machineObjects[machineId - 1].AddCans(explosionCansPrefab);
                // Reset so that one hit sends only one batch of explosion cans; a blocked or
                // destroyed target falls back to regular cans and leaves machineId set for the
                // next shot.
                machineId = 0;
            }
            else
            {
                AddRegularCans();
            }
        }
    }

    /// <summary>
    /// This function is called by the machine when a ball collides it.
    /// </summary>
    /// <param name="machineObj"></param>
    public void MachineCollision(Machine machineObj)
    {
        for (int i=0; i < machineObjects.Length; i++)
        {
            if (machineObj == machineObjects[i])
            {
                // Stored one-based so that zero can mean no machine is selected; only the hit
                // machine's red button stays lit.
                machineId = i + 1;
                redButons[i].SetActive(true);
            }
            else
                redButons[i].SetActive(false);
        }
    }

    public void DestroyMachine(Machine machineObj)
    {
        for (int i = 0; i < machineObjects.Length; i++)
        {
            if (machineObj == machineObjects[i])
            {
                machineObjects[i] = null;
            }
        }
        bool isEmpty = true;
        for (int i = 0; i < machineObjects.Length; i++)
        {
            if (machineObjects[i] != null)
                isEmpty = false;
        }
        // Once every slot is null, the fakeCan is moved to the world origin.
        if (isEmpty)
        {
            fakeCan.transform.position = Vector3.zero;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (wasInit == false)
        {
            GameObject go = GameObject.Find("Balls");
            if (go != null)
            {
                wasInit = true;
                Init();
            }
        }
        else
        {
            if (SBScript.index != ballsIndex)
            {
                AddCans();
                ballsIndex = SBScript.index;
            }
        }

    }
}
