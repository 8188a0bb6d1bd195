/*
 * Slides the object along x from -2 to 1.75 (2.5 × 1.5 added) and back, reversing every 2.5
 * seconds.
 */
using UnityEngine;

public class Smooth_PingPong_Slow : MonoBehaviour
{
	void Update()
	{
		transform.position = new Vector3(-2 + (Mathf.PingPong(Time.time, 2.5f)) * 1.5f, transform.position.y, transform.position.z);
	}
}
