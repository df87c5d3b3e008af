/*
 * Handles the menu buttons. It switches between the car and scene panels, opens and closes the
 * settings and info overlays, and toggles all audio. Opening the scene panel while Car.notselected
 * is set shows carnotselected for 1.5 seconds through a coroutine and clears the flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class extrabuttonsscript : MonoBehaviour {

	public GameObject carpanel;
	public GameObject scenepanel;
	public GameObject modepanel;
	public GameObject settingpanel;
	public GameObject infopanel;
	public GameObject cars;
	public GameObject carnotselected;
	public GameObject sound;
	public GameObject mute;
	void Start ()
	{
	
	}

	void Update () {

	}
	public void carpanelfunction()
	{
		carpanel.SetActive (true);
		cars.SetActive (true);
		scenepanel.SetActive (false);
		modepanel.SetActive (false);
		settingpanel.SetActive (false);
		infopanel.SetActive (false);
	}
	public void scenepanelfunction()
	{
        // The flag is cleared here, so later visits show no notice unless it is set again
        // elsewhere.
        if (Car.notselected)
        {
            StartCoroutine("carnotselectedcall");
            carnotselected.SetActive(true);
            Car.notselected = false;
		}
		cars.SetActive (false);
		carpanel.SetActive (false);
		scenepanel.SetActive (true);
		modepanel.SetActive (false);
		settingpanel.SetActive (false);
		infopanel.SetActive (false);
	}
	
	public void settingpanelfunction()
	{
		settingpanel.SetActive (true);
	
	}
	
	public void settingpanelfunctionclose()
	{
		settingpanel.SetActive (false);
	}

	public void info()
	{
		infopanel.SetActive (true);
	}

	public void infoclose()
	{
		infopanel.SetActive (false);
	}

    /// <summary>
    /// Started by name from scenepanelfunction and hides the notice after the delay.
    /// </summary>
    IEnumerator carnotselectedcall()
    {
		yield return new WaitForSeconds (1.5f);
		carnotselected.SetActive (false);
	}
	
	public void ToggleMusic(){
		// Only the exact volumes 0 and 1 are handled. Any other value leaves the volume and both
		// icons unchanged.
		if (AudioListener.volume == 0){
			AudioListener.volume = 1;
			sound.SetActive (true);
			mute.SetActive (false);
		}
		else if (AudioListener.volume == 1){
			AudioListener.volume = 0;
			mute.SetActive (true);
			sound.SetActive (false);
		}

	}





}
