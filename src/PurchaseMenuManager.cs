/*
 * A purchase menu that hides itself at Start once the pack numbered packID is bought, or when
 * Bought is called; Instance is the last one to wake.
 */
using UnityEngine;

public class PurchaseMenuManager : MonoBehaviour
{
    public static PurchaseMenuManager Instance { get; set; }

    public int packID;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        gameObject.SetActive(!IAPManagerSyranex.Instance.getPurchaseStatus(packID));
    }

    public void Bought()
    {
        gameObject.SetActive(false);
    }
}
