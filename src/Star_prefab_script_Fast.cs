/*
 * Spins the object 2 degrees about z each frame, so its turning speed follows the frame rate.
 */
using UnityEngine;

public class Star_prefab_script_Fast : MonoBehaviour {
	public Animator Star_eating_anim;

	void Start () {
	}
	
	void Update () {
		transform.Rotate (0.0f, 0.0f, 2.0f);
	}
}
