/*
 * Mirrors the bike and three star pickups onto minimap markers by copying each one's world x onto
 * its marker, keeping the marker's own y and z. Start finds the four objects by tag and places the
 * markers, and Update afterwards moves only the player marker. A star already recorded in
 * GamePlayDesign.isStar is deactivated and its reference nulled, and Update then hides that star's
 * marker.
 */
using UnityEngine;

public class CheckPointMap : MonoBehaviour {

	Transform Player;
	Transform star1;
	Transform star2;
	Transform star3;
	public Transform MPlayer;
	public Transform MStar1;
	public Transform Mstar2;
	public Transform Mstar3;
	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("BikeBody").transform;
		star1 = GameObject.FindGameObjectWithTag ("star1").transform;
		star2 = GameObject.FindGameObjectWithTag ("star2").transform;
		star3 = GameObject.FindGameObjectWithTag ("star3").transform;
		MPlayer.position = new Vector3 (Player.position.x, MPlayer.position.y, MPlayer.position.z);
		MStar1.position = new Vector3 (star1.position.x,MStar1.position.y,MStar1.position.z);
		Mstar2.position = new Vector3 (star2.position.x,Mstar2.position.y,Mstar2.position.z);
		Mstar3.position = new Vector3 (star3.position.x,Mstar3.position.y,Mstar3.position.z);
		// A true flag means the star was already collected, for example before a checkpoint
		// reload, so it is removed from the scene for this run.
		if (GamePlayDesign.isStar [0]) {
			star1.gameObject.SetActive (false);
			star1 = null;
		}
		if (GamePlayDesign.isStar [1]) {
			star2.gameObject.SetActive (false);
			star2 = null;
		}
		if (GamePlayDesign.isStar [2]) {
			star3.gameObject.SetActive (false);
			star3 = null;
		}
	}
	
	// Update is called once per frame
	void Update () {
		MPlayer.position = new Vector3 (Player.position.x, MPlayer.position.y, MPlayer.position.z);
		// The test is true for stars nulled in Start, and through Unity's overloaded equality also
		// once the star object has been destroyed.
		if(star1==null)
		{
			MStar1.gameObject.SetActive (false);
		}
		if(star2==null)
		{
			Mstar2.gameObject.SetActive (false);
		}
		if(star3==null)
		{
			Mstar3.gameObject.SetActive (false);
		}

	}
}
