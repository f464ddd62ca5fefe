// Replacement for the 2D pathfinding asset's follower: each frame the object flies straight toward
// its Player transform at a steady speed, and stays put while it has none.
using UnityEngine;

public class SimpleAI2D : MonoBehaviour
{
    public Transform Player;
    public float speed = 6f;

    void Update()
    {
        if (Player == null) return;
        Vector3 way = Player.position - transform.position;
        float step = speed * Time.deltaTime;
        transform.position = way.magnitude <= step ? Player.position : transform.position + way * (step / way.magnitude);
    }
}
