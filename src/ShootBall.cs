/*
 * Throws a level's balls from the camera, one per mouse press. Init must run first: it clears the
 * list, instantiates ballsCount + extraBallsCount copies of the prefab under a new Balls object,
 * and can switch the wind on. Update places balls[index] at the camera, sends it along forward at
 * speed and advances index. The throw that uses the last ball tells Main the balls are out and
 * starts its failing timer. WindManager reads index and balls to push only balls already thrown.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShootBall : MonoBehaviour
{
    static ShootBall instance = null;
    public static ShootBall Instance { get { return instance; } }

    public GameObject ballPrefab;
    public float speed = 10;

    [System.NonSerialized]
    public int ballsCount;
    [System.NonSerialized]
    public int extraBallsCount;
    [System.NonSerialized]
    public bool enableWind;
    [System.NonSerialized]
    public int index;
    [System.NonSerialized]
    public List<GameObject> balls = new List<GameObject>();

    void Awake()
    {
        if (instance)
        {
            Destroy(this);
            return;
        }
        instance = this;
    }

    public void Init()
    {
        index = 0;
        balls.Clear();
        Transform ballsGO = new GameObject("Balls").transform;
        for (int i = 0; i < ballsCount + extraBallsCount; i++)
        {
            GameObject ball = (GameObject)Instantiate(ballPrefab);
            ball.transform.parent = ballsGO;
            balls.Add(ball);
        }
        if (enableWind)
        {
            WindManager.Instance.EnableWind();
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && index < balls.Count)
        {
            GameObject ball = balls[index];
            ball.transform.position = transform.position;
            Rigidbody rb = ball.GetComponent<Rigidbody>();
            rb.isKinematic = false;
            rb.velocity = transform.forward * speed;
            index++;

            if (index == balls.Count)
            {
                Main.Instance.isBallsEmpty = true;
                Main.Instance.StartFailingTimer();
            }
        }
    }
}
