/*
 * Spinning pickup that reacts when an object tagged CarCollider enters its trigger. It plays a
 * click sound, hides its own and its children's meshes, disables its collider, sends GoldFind to
 * its parent, and deactivates itself once the sound has played.
 */
using UnityEngine;

public class CheckCube : MonoBehaviour
{
	public float rotateSpeed = 50f;
	private string clickSound = "click_word";
	
	// Use this for initialization
	void Start ()
	{
		gameObject.AddComponent<AudioSource>();
		GetComponent<AudioSource>().clip = Resources.Load(clickSound) as AudioClip;
	}

	// Update is called once per frame
	void Update ()
	{
		if(rotateSpeed > 0){
			Rotate();
		}
	}

	void Rotate()
	{
		// rotateSpeed is in degrees per second about the local up axis; for example, 50 at 0.02 s
		// per frame turns 1 degree.
		transform.Rotate(Vector3.up,rotateSpeed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag == "CarCollider"){
			GetComponent<AudioSource>().Play();
			if(GetComponent<MeshRenderer>()){
				GetComponent<MeshRenderer>().enabled = false;
			}
			// Disabling the collider stops a second entry from reporting the same pickup again
			// while the sound plays.
			if(GetComponent<Collider>()){
				GetComponent<Collider>().enabled = false;
			}
			if(transform.childCount > 0){
				foreach(Transform T in transform){
					if(T.gameObject.GetComponent<MeshRenderer>()){
						T.gameObject.GetComponent<MeshRenderer>().enabled = false;
					}
				}
			}
			transform.parent.SendMessage("GoldFind");
			// Deactivation waits for the clip length because deactivating the object would stop
			// its AudioSource mid-sound.
			Invoke("Deactivate" ,GetComponent<AudioSource>().clip.length);
		}
	}

	void Deactivate()
	{
		gameObject.SetActive(false);
	}
}
