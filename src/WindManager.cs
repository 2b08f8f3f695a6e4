/*
 * While on, adds windForce × deltaTime along x to each thrown ball's velocity every frame; e.g.
 * windForce 2 over a 0.02 s frame adds 0.04. It reads ShootBall's index and balls, so
 * ShootBall.Instance must exist while the wind blows. The first instance keeps Instance, and later
 * ones remove themselves.
 */
using UnityEngine;

public class WindManager : MonoBehaviour
{
    static WindManager instance = null;
    public static WindManager Instance { get { return instance; } }

    public float windForce = 2;
    private bool isBlowing;

    void Awake()
    {
        if (instance)
        {
            Destroy(this);
            return;
        }
        instance = this;
    }

    public void EnableWind()
    {
        isBlowing = true;
    }

    public void DisableWind()
    {
        isBlowing = false;
    }

    // the wind pushes the thrown balls aside
    void Update()
    {
        if (isBlowing)
        {
            ShootBall sb = ShootBall.Instance;
            for (int i = 0; i < sb.index; i++)
            {
                sb.balls[i].GetComponent<Rigidbody>().velocity += new Vector3(windForce * Time.deltaTime, 0, 0);
            }
        }
    }
}
