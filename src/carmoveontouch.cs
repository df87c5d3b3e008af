/*
 * While exactly one finger touches, shows nosefect and turns this object about its vertical axis
 * as the finger drags. Once no finger touches, nosefect is hidden.
 */
using UnityEngine;

public class carmoveontouch : MonoBehaviour {
	private float horizontalSpeed= 1f;
	public GameObject nosefect;
	void  Update ()
	{
		
		if (Input.touchCount == 1)
		{
			Touch touch = Input.GetTouch(0);
			nosefect.SetActive (true);
			if (touch.phase == TouchPhase.Moved)
			{
				// For example, a 12-pixel rightward drag turns the object by -12 degrees.
				float horizontaldelta = horizontalSpeed * touch.deltaPosition.x;

				transform.Rotate(0, - horizontaldelta, 0);
			
			}
		
			
		}
		if (Input.touchCount == 0) 
					{
						nosefect.SetActive (false);
					}
	
	}
	
	
}
