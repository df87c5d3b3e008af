/*
 * Three UI callbacks each pick one steering mode. Each shows only its own object among tbtn, sbtn
 * and bbtn and sets both RCC_Settings steering flags to match; uibtn clears both flags.
 */
using UnityEngine;

public class controlselection : MonoBehaviour {
	public GameObject sbtn;
	public GameObject bbtn;
	public GameObject tbtn;
	
	void Start () {
	
	}
	

	void Update () {
	
	}

	public void tilt()
	{


		tbtn.SetActive (true);
		sbtn.SetActive (false);
		bbtn.SetActive (false);
		// The flags are always set as a pair, so at most one steering input is on after any of
		// these calls.
		RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;


	}

	public void uibtn()
	{
		
		tbtn.SetActive (false);
		sbtn.SetActive (false);
		bbtn.SetActive (true);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}

	public void steering()
	{
		tbtn.SetActive (false);
		sbtn.SetActive (true);
		bbtn.SetActive (false);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
		
	}
}
