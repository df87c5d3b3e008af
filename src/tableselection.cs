using UnityEngine;

public class tableselection : MonoBehaviour {

	/// <summary>
	/// The picked table, read by balls when the game scene starts. Picking a table moves on from
	/// the scene panel to the mode panel.
	/// </summary>
	public static bool t1, t2, t3, t4;
	public GameObject scenepanel;
	public GameObject modepanel;

	public void table1()
	{
		t1 = true;
		t2 = false;
		t3 = false;
		t4 = false;
		next ();
	}

	public void table2()
	{
		t1 = false;
		t2 = true;
		t3 = false;
		t4 = false;
		next ();
	}

	public void table3()
	{
		t1 = false;
		t2 = false;
		t3 = true;
		t4 = false;
		next ();
	}

	public void table4()
	{
		t1 = false;
		t2 = false;
		t3 = false;
		t4 = true;
		next ();
	}

	void next()
	{
		scenepanel.SetActive (false);
		modepanel.SetActive (true);
	}
}
