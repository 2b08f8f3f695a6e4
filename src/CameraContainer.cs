/*
 * Holds the VR and non-VR camera objects. The first instance to wake becomes Instance, and later
 * ones remove themselves as components. GetActiveCamera returns the VR camera while it is active
 * in the hierarchy, and the other one otherwise.
 */
using UnityEngine;

public class CameraContainer : MonoBehaviour
{
    static CameraContainer instance = null;
    public static CameraContainer Instance { get { return instance; } }

    public GameObject SyranexCamera;
    public GameObject nonVRCamera;

    void Awake()
    {
        if (instance)
        {
            Destroy(this);
            return;
        }
        instance = this;
    }

    public GameObject GetActiveCamera()
    {
        if (SyranexCamera.activeInHierarchy)
            return SyranexCamera;
        return nonVRCamera;
    }
}
