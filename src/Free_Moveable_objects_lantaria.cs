using UnityEngine;

/// <summary>
/// This tilt-driven piece has no view clamp, so it can leave the screen.
/// </summary>
public class Free_Moveable_objects_lantaria : MonoBehaviour {

	public float smooth = 0.4f;
	public float sensitivity = 6;
	public float newRotation;
	public float xSpeed;
	public float ySpeed;


	private Vector3 wantedDeadZone = Vector3.zero;
	private Vector3 currentAcceleration;
	private Vector3 initialAcceleration;

	private Matrix4x4 calibrationMatrix;

	//this to no conflict
	Vector3 _InputDir;

	void Start() {
		calibrate();

		initialAcceleration = Input.acceleration;
		currentAcceleration = Vector3.zero;
	}

	void Update() {

		_InputDir = getAccelerometer(Input.acceleration);
		transform.Translate(_InputDir.x * xSpeed, _InputDir.y * ySpeed, 0);

		currentAcceleration = Vector3.Lerp(currentAcceleration, Input.acceleration - initialAcceleration, Time.deltaTime / smooth);
		newRotation = Mathf.Clamp(currentAcceleration.x * sensitivity, -1f, 1f);

		transform.Rotate(0, 0, -newRotation);
	}

	/// <summary>
	/// Lying flat face up reads about (0,0,-1), which gives the identity. The inverse maps the held
	/// pose back to (0,0,-1), so x and y read near 0 in that pose.
	/// </summary>
	void calibrate() {

		wantedDeadZone = Input.acceleration;

		//Get the rotation that will rotate the axis to our deadzone
		Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0, 0, -1), wantedDeadZone);

		//Get a matrix with the rotation.
		Matrix4x4 m = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1, 1, 1));

		//Get the inverse since we need to rotate the space's inverse
		calibrationMatrix = m.inverse;
	}

	Vector3 getAccelerometer(Vector3 accelerator) {
		//accelerator is Input.acceleration variable, using the matrix to multiply the vector is the same as rotating it and this way we are rotating the space instead.

		return calibrationMatrix.MultiplyVector(accelerator);

	}
}
