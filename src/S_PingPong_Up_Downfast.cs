/*
 * Each frame bounces y between -2 and 4, moving at twice the usual PingPong speed.
 */
using UnityEngine;

public class S_PingPong_Up_Downfast : MonoBehaviour
{
    void Update()
    {
        transform.position = new Vector3(transform.position.x, -2 + Mathf.PingPong(Time.time, 3)*2, transform.position.z);
    }
}
