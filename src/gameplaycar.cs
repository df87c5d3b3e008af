/*
 * Runs the player car in the gameplay scene. Awake enables only the car chosen through Car.c1 to
 * Car.c4. Start launches timed coroutines that play a start sound, switch on a game sound later
 * and hide thirty tx objects. Collisions count hits on longwall and shortwall objects, and Update
 * plays the matching wall sound once a count reaches its threshold. Update also keeps the two wall
 * sounds from being active together. Hitting a spikeball plays its sound and sets balls.fail one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class gameplaycar : MonoBehaviour {

	public GameObject canvas;

	public GameObject startsound;
	public GameObject startgamesound;
	public GameObject walllongsound;
	public GameObject wallshortsound;
	public GameObject tx1;
	public GameObject tx2;
	public GameObject tx3;
	public GameObject tx4;
	public GameObject tx5;
	public GameObject tx6;
	public GameObject tx7;
	public GameObject tx8;
	public GameObject tx9;
	public GameObject tx10;
	public GameObject tx11;
	public GameObject tx12;
	public GameObject tx13;
	public GameObject tx14;
	public GameObject tx15;
	public GameObject tx16;
	public GameObject tx17;
	public GameObject tx18;
	public GameObject tx19;
	public GameObject tx20;
	public GameObject tx21;
	public GameObject tx22;
	public GameObject tx23;
	public GameObject tx24;
	public GameObject tx25;
	public GameObject tx26;
	public GameObject tx27;
	public GameObject tx28;
	public GameObject tx29;
	public GameObject tx30;
	public GameObject pcar1;
	public GameObject pcar2;
	public GameObject pcar3;
	public GameObject pcar4;
	private int longwallcount = 0;
	private int shortwallcount = 0;

	void Awake () {
		
		
		// Makes time run at normal speed at the start of the scene, whatever scale was left
		// before.
		Time.timeScale = 1f;
		
		// If several flags are true, the last matching block wins, since each block disables the
		// other three cars. With no flag set, every car keeps its state from the scene.
		if (Car.c1) {
			pcar1.SetActive (true);
			pcar2.SetActive(false);
			pcar3.SetActive(false);
			pcar4.SetActive(false);
		}
		if (Car.c2) {
			pcar2.SetActive (true);
			pcar1.SetActive(false);
			pcar3.SetActive(false);
			pcar4.SetActive(false);
		}	
		if (Car.c3) {
			pcar3.SetActive (true);
			pcar1.SetActive(false);
			pcar2.SetActive(false);
			pcar4.SetActive(false);
		}	
		if (Car.c4) {
			pcar4.SetActive (true);
			pcar1.SetActive(false);
			pcar2.SetActive(false);
			pcar3.SetActive(false);
		}

			
	}

	void Start ()
	{
		StartCoroutine("startsoundcall");
		StartCoroutine("startgamesoundcall");
		StartCoroutine("textcall");
	}
	
	void Update () {

		// If both sounds are on, the long one switches the short one off first, so the second
		// check then finds nothing to do.
		if (walllongsound.activeInHierarchy) {
			wallshortsound.SetActive (false);
				}

		if (wallshortsound.activeInHierarchy) {
			walllongsound.SetActive (false);
				}
		// Counts are compared for equality and reset at once, so the 15th long-wall hit starts the
		// sound and the 16th counts as 1.
		if (longwallcount == 15) {
		print ("soundactive");
			StartCoroutine("longwallsoundcall");
			walllongsound.SetActive (true);
			longwallcount = 0;
		}
		if (shortwallcount == 10) {
			print ("soundactive");
			StartCoroutine("shortwallsoundcall");
			wallshortsound.SetActive (true);
			shortwallcount = 0;
		}
		}

		void OnCollisionEnter(Collision col)
		{
		// The spikeball's own AudioSource is enabled, and the fail flag follows after a delay.
		if (col.gameObject.tag == "spikeballs")
		{
				col.gameObject.GetComponent<AudioSource>().enabled = true;
				StartCoroutine("spikefailcall");
				
		}

		if (col.gameObject.tag == "longwall") {
			longwallcount = longwallcount + 1;
			print (longwallcount);
		}

		if (col.gameObject.tag == "shortwall") {
			shortwallcount = shortwallcount + 1;
			print (shortwallcount);
		}
	
		}

		IEnumerator startsoundcall ()
		{
		yield return new WaitForSeconds (1f);
		startsound.SetActive (true);
		yield return new WaitForSeconds (3f);
		startsound.SetActive (false);
		
		}

		IEnumerator longwallsoundcall ()
		{
		// Leaves the long wall sound on for 4.5 seconds; the short one gets 3 seconds.
		yield return new WaitForSeconds (4.5f);
		walllongsound.SetActive (false);
		
		}

		IEnumerator shortwallsoundcall ()
		{
		yield return new WaitForSeconds (3f);
		wallshortsound.SetActive (false);
		
		}

		IEnumerator spikefailcall ()
		{
		yield return new WaitForSeconds (1f);
		// failcomplete.Start reads balls.fail to show its fail panel.
		balls.fail = true;
		
		}
	

		IEnumerator startgamesoundcall ()
		{
		// Switched on 19 seconds into the scene and never switched off here.
		yield return new WaitForSeconds (19f);
		startgamesound.SetActive (true);
		
		}

		IEnumerator textcall ()
		{
		// All thirty tx objects are hidden together, 5.5 seconds after Start.
		yield return new WaitForSeconds (5.5f);
		tx1.SetActive (false);
		tx2.SetActive (false);
		tx3.SetActive (false);
		tx4.SetActive (false);
		tx5.SetActive (false);
		tx6.SetActive (false);
		tx7.SetActive (false);
		tx8.SetActive (false);
		tx9.SetActive (false);
		tx10.SetActive (false);
		tx11.SetActive (false);
		tx12.SetActive (false);
		tx13.SetActive (false);
		tx14.SetActive (false);
		tx15.SetActive (false);
		tx16.SetActive (false);
		tx17.SetActive (false);
		tx18.SetActive (false);
		tx19.SetActive (false);
		tx20.SetActive (false);
		tx21.SetActive (false);
		tx22.SetActive (false);
		tx23.SetActive (false);
		tx24.SetActive (false);
		tx25.SetActive (false);
		tx26.SetActive (false);
		tx27.SetActive (false);
		tx28.SetActive (false);
		tx29.SetActive (false);
		tx30.SetActive (false);
		}
	
}
