using UnityEngine;

public class Car : MonoBehaviour {

	/// <summary>
	/// The picked car, read by gameplaycar when the game scene wakes. notselected stays true
	/// until a car is picked.
	/// </summary>
	public static bool c1, c2, c3, c4;
	public static bool notselected = true;

	public void car1()
	{
		c1 = true;
		c2 = false;
		c3 = false;
		c4 = false;
		notselected = false;
	}

	public void car2()
	{
		c1 = false;
		c2 = true;
		c3 = false;
		c4 = false;
		notselected = false;
	}

	public void car3()
	{
		c1 = false;
		c2 = false;
		c3 = true;
		c4 = false;
		notselected = false;
	}

	public void car4()
	{
		c1 = false;
		c2 = false;
		c3 = false;
		c4 = true;
		notselected = false;
	}
}
