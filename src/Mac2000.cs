using UnityEngine;

public class Mac2000 : MonoBehaviour
{

	UISprite macTutor;
	GameObject x;
	BullMove scr;

	void Start ()
	{
		// Needs an active object named "Bull"; otherwise the next line throws.
		x = GameObject.Find ("Bull");
		scr = x.GetComponent<BullMove> ();
	}


	void Update ()
	{
		if (Input.anyKey) {
			scr.enabled = true;
			PlayerPrefs.SetInt ("MacReq", 1);
			PlayerPrefs.Save ();
			Destroy (gameObject);
		}

	}
}
