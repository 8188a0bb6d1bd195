/*
 * Slides the object along x from 2 to -2 and back, reversing every two seconds; y and z stay
 * unchanged.
 */
using UnityEngine;

public class Smooth_PingPong_Fast_Ters : MonoBehaviour
{
	void Update()
	{
		transform.position = new Vector3(2 - (Mathf.PingPong(Time.time, 2)) * 2, transform.position.y, transform.position.z);
	}
}
