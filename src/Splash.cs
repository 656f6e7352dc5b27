using UnityEngine;

/// <summary>
/// Scene 0, the start of the game: opens the menu.
/// </summary>
public class Splash : MonoBehaviour
{
	void Start ()
	{
		Application.LoadLevel (1);
	}
}
