/*
 * Enables the Bull's BullMove on the first keypress, saves a MacReq flag, then removes itself.
 */
using UnityEngine;

public class Mac2000 : MonoBehaviour
{

	UISprite macTutor;
	GameObject bull;
	BullMove bullMove;

	void Start ()
	{
		bull = GameObject.Find ("Bull");
		bullMove = bull.GetComponent<BullMove> ();
	}


	void Update ()
	{
		if (Input.anyKey) {
			bullMove.enabled = true;
			PlayerPrefs.SetInt ("MacReq", 1);
			PlayerPrefs.Save ();
			// Destroying this object stops further Updates, so the flag is saved only once.
			Destroy (gameObject);
		}

	}
}
