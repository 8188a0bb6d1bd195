/*
 * Each frame sets x so it swings from -2 up to 2 and back.
 */
using UnityEngine;

public class Smooth_PingPong : MonoBehaviour
{
    void Update()
     {
         transform.position = new Vector3(-2 + Mathf.PingPong(Time.time, 4), transform.position.y, transform.position.z);
     }
}
