using UnityEngine;

/// <summary>
/// On the bike's body. Counts the stars of the run, stops the run at the Finish and keeps the last
/// checkpoint for GamePlayDesign.
/// </summary>
public class BodyTrigger : MonoBehaviour
{
	public static int Star;
	public static bool finish;

	void Start ()
	{
		finish = false;
	}

	void OnTriggerEnter (Collider obj)
	{
		if (obj.gameObject.tag == "Finish" && !finish) {
			finish = true;
			GamePlayDesign.Instance.LevelComplete ();
		}
		if (obj.gameObject.tag == "CheckPoint") {
			GamePlayDesign.isCheckPointCollected = true;
			GamePlayDesign.CheckPoints = obj.transform.position.x;
		}
	}
}
