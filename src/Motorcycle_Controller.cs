using UnityEngine;

/// <summary>
/// On the bike's root. Turns the level's buttons, or the tilt when the menu chose the accelerometer,
/// into forces on the body. A crash stops all input.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
	public static bool crash;
	public bool isAccBtn, isBrakeBtn, isLeftBtn, isRightBtn, isJump, isNos;
	public bool accelerate;
	public Rigidbody body;
	public float accelerationForce = 10, brakeForce = 20, leanSpeed = 2, jumpForce = 5, nosForce = 10;

	void Start ()
	{
		crash = false;
	}

	void FixedUpdate ()
	{
		accelerate = isAccBtn && !crash;
		if (crash)
			return;
		if (accelerate)
			body.AddForce (new Vector3 (accelerationForce, 0, 0));
		if (isBrakeBtn && body.velocity.x > 0)
			body.AddForce (new Vector3 (-brakeForce, 0, 0));
		float lean = MainMenu.isAcceleormeter ? -Input.acceleration.x : (isLeftBtn ? 1 : 0) - (isRightBtn ? 1 : 0);
		body.transform.eulerAngles += new Vector3 (0, 0, lean * leanSpeed);
		if (isJump) {
			body.AddForce (new Vector3 (0, jumpForce, 0), ForceMode.Impulse);
			isJump = false;
		}
		if (isNos) {
			body.AddForce (new Vector3 (nosForce, 0, 0), ForceMode.Impulse);
			isNos = false;
		}
	}
}
