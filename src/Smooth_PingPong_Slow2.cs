/*
 * Slides the object along x from -2 to 2 and back, reversing every two seconds, keeping y and z.
 */
using UnityEngine;

public class Smooth_PingPong_Slow2 : MonoBehaviour
{
	void Update()
	{
		transform.position = new Vector3(-2 + (Mathf.PingPong(Time.time, 2)) * 2, transform.position.y, transform.position.z);
	}
}
