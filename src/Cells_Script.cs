using UnityEngine;
using UnityEngine.SceneManagement;

public class Cells_Script : MonoBehaviour {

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

	/// <summary>
	/// Calibrating and sampling the baseline together make the starting pose the rest pose for both
	/// moving and turning.
	/// </summary>
	void Start() {
		calibrate();

		initialAcceleration = Input.acceleration;
		currentAcceleration = Vector3.zero;

	}

	void Update() {
		
		_InputDir = getAccelerometer(Input.acceleration);
		// Translate is in local space, so once the piece has turned, tilt moves it along its
		// turned axes.
		transform.Translate(_InputDir.x * xSpeed, _InputDir.y * ySpeed, 0);

		currentAcceleration = Vector3.Lerp(currentAcceleration, Input.acceleration - initialAcceleration, Time.deltaTime / smooth);
		// A tilt of 0.1 with sensitivity 6 gives 0.6 degrees, and turning is capped at 1 degree
		// per frame.
		newRotation = Mathf.Clamp(currentAcceleration.x * sensitivity, -1f, 1f);

		transform.Rotate(0,0, -newRotation);


		//make the object stay within the camera view.

		// This runs after the move and turn, so each frame ends with the pivot inside the view.
		Vector3 pos = Camera.main.WorldToViewportPoint (transform.position);

		pos.x = Mathf.Clamp01(pos.x);
		pos.y = Mathf.Clamp01(pos.y);
		pos.z = Mathf.Clamp(transform.position.z, 50, 100);

		transform.position = Camera.main.ViewportToWorldPoint (pos);
	}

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
	public void RestartLevel()
	{
		// The scene must be in the build settings under this exact name.
		SceneManager.LoadScene ("First_Splash_Screen");
	}

}
