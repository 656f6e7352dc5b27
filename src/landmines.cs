using UnityEngine;

public class landmines : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj)
	{
		
		// Matches any tag that contains "Player", not only the exact tag, so every part of the
		// bike can set off the mine. The first part sets it off; child 0 is then active.
		if (obj.gameObject.tag.Contains("Player") && !transform.GetChild(0).gameObject.activeSelf)
		{
			// The crash flag is set before LevelFail so the controller sees the crash when the
			// fail sequence starts. Child 0 is the effect that gets enabled; child 1 is removed
			// after 0.25 s.
			Motorcycle_Controller.crash=true;
			transform.GetChild(0).gameObject.SetActive(true);
			Destroy(gameObject.transform.GetChild(1).gameObject, 0.25f);
			GameObject.FindGameObjectWithTag("scripts").GetComponent<GamePlayDesign>().LevelFail();
			// A sound that is already playing is not restarted when several bike parts hit the
			// mine at once.
			if (!GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().isPlaying) {
				GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().Play ();
			}
		}
	}
}
