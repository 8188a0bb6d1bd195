using UnityEngine;

public class Circle_Pref_1 : MonoBehaviour {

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

	void Update() {

		// Nothing moves until play starts. Start_Calibre must run before then, because the default
		// all-zero matrix maps every reading to zero.
		if (Game_Manager_Script.Instance.StartPuseGameBool == true) {

			_InputDir = getAccelerometer(Input.acceleration);
			transform.Translate(_InputDir.x * xSpeed, _InputDir.y * ySpeed, 0);

			// With smooth 0.4 at 60 fps, t is about 0.04, so about 4% of the gap is closed each
			// frame.
			currentAcceleration = Vector3.Lerp(currentAcceleration, Input.acceleration - initialAcceleration, Time.deltaTime / smooth);
			newRotation = Mathf.Clamp(currentAcceleration.x * sensitivity, -1f, 1f);

			//make the object stay within the camera view.

			Vector3 pos = Camera.main.WorldToViewportPoint (transform.position);

			pos.x = Mathf.Clamp01 (pos.x);
			pos.y = Mathf.Clamp01 (pos.y);
			pos.z = Mathf.Clamp (transform.position.z, 50, 100);

			transform.position = Camera.main.ViewportToWorldPoint (pos);
		}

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

	//this pass the intial values agin for every switched prefs
	public void Start_Calibre() {
		calibrate();

		initialAcceleration = Input.acceleration;
		currentAcceleration = Vector3.zero;

		Debug.Log(Game_Manager_Script.Instance.StartPuseGameBool);
	}
}
