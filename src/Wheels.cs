using UnityEngine;
using System.Collections;

public class Wheels : MonoBehaviour
{
    public Material pipeOrigMat,pipeTranMat;
	bool isFanOn;
	bool isFanOn2;
   
    void Start()
    {
        isFanOn = false;
    }
    void Update()
    {
		
    }
    /// <summary>
    /// The fan impulses are applied on every physics step the wheel stays inside the fan trigger.
    /// OnTriggerExit clears the flags.
    /// </summary>
    void FixedUpdate()
    {
        if (isFanOn)
        {
            float horizontal = 0;
            // The upward impulse of 1 gains a small forward push of 0.1 only while accelerating.
            if (transform.parent.GetComponent<Motorcycle_Controller>().accelerate)
            {
                horizontal = 0.1f;
            }
            else
            {
                horizontal = 0f;
            }
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(horizontal, 1, 0), ForceMode.Impulse);
        }
		 if (isFanOn2)
        {
            // A fan2 area pushes the body 10 units toward negative x on every physics step,
            // whether or not the bike is accelerating.
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(-10, 0, 0), ForceMode.Impulse);
        }
    }
    void OnCollisionEnter(Collision obj)
	{
				if (obj.gameObject.tag == "Ground" ) {
						// Ground pieces without a Rigidbody are ignored. Only pieces with one get
						// released and destroyed.
						if (obj.gameObject.GetComponent<Rigidbody> () == null)
								return;
						StartCoroutine (unfreezeRigidbody (obj.gameObject));
				}
		if (obj.gameObject.tag == "landmine") {
		}
	}
	void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.tag == "pipe") {
			// Either wheel entering a pipe makes it see-through. Only the rear wheel's exit
			// restores it, so the pipe stays see-through until both wheels have passed.
			obj.gameObject.GetComponent<Renderer>().material = pipeTranMat;
		}
		if(obj.gameObject.tag=="fan"){
			isFanOn = true;
			print("sadncjka");
		}
		if(obj.gameObject.tag=="fan2"){
			isFanOn2 = true;
			print("sadncjka");
		}
		
		// Each tag sets its own slot in isStar. A star whose slot is already set is not counted
		// again: Destroy waits for the end of the frame, so both wheels can enter it in one step.
		if(obj.gameObject.tag=="star1" && !GamePlayDesign.isStar[0] || obj.gameObject.tag=="star2" && !GamePlayDesign.isStar[1] || obj.gameObject.tag=="star3" && !GamePlayDesign.isStar[2])
		{
			GameObject.Find("AudioSources").transform.GetChild(0).GetComponent<AudioSource>().Play();
			GameObject go = GameObject.Find("CoinSmoke");
			go.transform.position = obj.transform.position;
			go.GetComponent<ParticleSystem>().Play();
			if(obj.gameObject.tag=="star1")
			{
				GamePlayDesign.isStar[0] = true;
				print(GamePlayDesign.isStar[0]);
			}
			if(obj.gameObject.tag=="star2")
			{
				GamePlayDesign.isStar[1] = true;
				print(GamePlayDesign.isStar[1]);
			}
			if(obj.gameObject.tag=="star3")
			{
				GamePlayDesign.isStar[2] = true;
				print(GamePlayDesign.isStar[2]);
			}
			Destroy(obj.gameObject);
			BodyTrigger.Star++;
		}
	}
	void OnTriggerExit(Collider obj)
	{
		if (obj.gameObject.tag == "pipe" && gameObject.name == "rear wheel") {
			obj.gameObject.GetComponent<Renderer>().material = pipeOrigMat;
		}
		if(obj.gameObject.tag=="fan"){
			isFanOn = false;
		}
		if(obj.gameObject.tag=="fan2"){
			isFanOn2 = false;
		}
	}
	/// <summary>
	/// The piece is freed to fall 0.35 s after contact and destroyed 2 s after that. A piece that
	/// an earlier contact has already destroyed is left as it is.
	/// </summary>
	IEnumerator unfreezeRigidbody(GameObject obj)
	{
		yield return new WaitForSeconds (0.35f);
		if (obj == null)
			yield break;
		obj.GetComponent<Rigidbody>().drag = 0;
		obj.GetComponent<Rigidbody>().angularDrag = 0;
		obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        Destroy(obj, 2);
	}
}
