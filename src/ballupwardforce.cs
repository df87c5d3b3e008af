/*
 * When an object tagged Player hits this one, pushes the rigidbody rb sideways and up, and turns
 * on the player's AudioSource for half a second.
 */
using UnityEngine;
using System.Collections;

public class ballupwardforce : MonoBehaviour {
public Rigidbody rb;
	 private GameObject sound;
	public float speed = 7f;


	void Start () {
	
	}
	

	void Update () {

	
	}
	

		void OnCollisionEnter(Collision col)
		{
			if (col.gameObject.tag == "Player") 
			{
				
				rb.AddForce((speed*Time.deltaTime), 4.2f, 0.0f);
			// Kept in a field so that the coroutine can switch this same source off again.
			sound = col.gameObject;
			sound.gameObject.GetComponent<AudioSource>().enabled = true;
			StartCoroutine("ballkicksoundcall");

			}
		}

		IEnumerator ballkicksoundcall (){

		yield return new WaitForSeconds(0.5f);
		sound.gameObject.GetComponent<AudioSource>().enabled = false;
	

		}

}
