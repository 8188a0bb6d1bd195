/*
 * Each frame sets y from game time, so it bounces between -2 and 3.
 */
using UnityEngine;

public class S_PingPong_Up_Down : MonoBehaviour
{
    void Update()
    {
        transform.position = new Vector3(transform.position.x, -4 + Mathf.PingPong(Time.time, 5)+2, transform.position.z);
    }
}
