/*
 * Shows the remaining time from the static dasyutuCount.dasyutuTime as a two-part readout. obj10
 * to obj50 serve as the tens and obj0 to obj9 as the ones. When the time reaches zero, it shows
 * two buttons, obj and the uiEvent object. A Player-tagged body that touches this object turns off
 * the player's movement and countdown components, which stops the time from falling.
 */
using System;
using UnityEngine;
[Serializable]
public class dasyutu : MonoBehaviour
{
	public GameObject obj0;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;
	public GameObject obj6;
	public GameObject obj7;
	public GameObject obj8;
	public GameObject obj9;
	public GameObject obj10;
	public GameObject obj20;
	public GameObject obj30;
	public GameObject obj40;
	public GameObject obj50;
	public GameObject uiButton;
	public GameObject uiButton2;
	public GameObject obj;
	public GameObject uiEvent;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// These checks must stay in order from 50 downwards. Every check whose threshold has been
		// reached runs in the same frame, and each one undoes what the previous one turned on, so
		// only the lowest threshold reached decides what stays visible. Above 50, no check runs.
		if (dasyutuCount.dasyutuTime <= 50)
		{
			obj0.SetActive(true);
			obj50.SetActive(true);
		}

		// Each drop past a multiple of ten swaps the tens object and restarts the ones at obj9.
		// For example, 49 shows obj40 together with obj9.
		if (dasyutuCount.dasyutuTime <= 49)
		{
			obj50.SetActive(false);
			obj0.SetActive(false);
			obj40.SetActive(true);
			obj9.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 48)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 47)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 46)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 45)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 44)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 43)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 42)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 41)
		{
			obj2.SetActive(false);
			obj1.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 40)
		{
			obj1.SetActive(false);
			obj0.SetActive(true);
		}

		// With 37.4 seconds left, every check down to 38 runs, leaving obj30 and obj8 active. The
		// readout therefore shows the remaining time rounded up.
		if (dasyutuCount.dasyutuTime <= 39)
		{
			obj40.SetActive(false);
			obj0.SetActive(false);
			obj30.SetActive(true);
			obj9.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 38)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 37)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 36)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 35)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 34)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 33)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 32)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 31)
		{
			obj2.SetActive(false);
			obj1.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 30)
		{
			obj1.SetActive(false);
			obj0.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 29)
		{
			obj0.SetActive(false);
			obj30.SetActive(false);
			obj9.SetActive(true);
			obj20.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 28)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 27)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 26)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 25)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 24)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 23)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 22)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 21)
		{
			obj2.SetActive(false);
			obj1.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 20)
		{
			obj1.SetActive(false);
			obj0.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 19)
		{
			obj20.SetActive(false);
			obj0.SetActive(false);
			obj10.SetActive(true);
			obj9.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 18)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 17)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 16)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 15)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 14)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 13)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 12)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 11)
		{
			obj2.SetActive(false);
			obj1.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 10)
		{
			obj1.SetActive(false);
			obj0.SetActive(true);
		}

		// Below ten, obj10 is hidden and no tens object replaces it, so only a ones object stays
		// visible.
		if (dasyutuCount.dasyutuTime <= 9)
		{
			obj10.SetActive(false);
			obj0.SetActive(false);
			obj9.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 8)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 7)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 6)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 5)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 4)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 3)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 2)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		if (dasyutuCount.dasyutuTime <= 1)
		{
			obj2.SetActive(false);
			obj1.SetActive(true);
		}

		// At zero, the readout ends on obj0 and the four UI objects are shown. Because
		// dasyutuCount stops lowering the time once it reaches zero, this block keeps running
		// every frame from then on.
		if (dasyutuCount.dasyutuTime <= 0)
		{
			obj1.SetActive(false);
			obj0.SetActive(true);
			uiButton.SetActive(true);
			uiButton2.SetActive(true);
			obj.SetActive(true);
			uiEvent.SetActive(true);
		}
	}

	/// <summary>
	/// When a Player-tagged body touches this object, its Player and dasyutuCount components are
	/// turned off, which stops dasyutuTime from being lowered and freezes the readout.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag != "Player")
			return;
		other.gameObject.GetComponent<Player>().enabled = false;
		other.gameObject.GetComponent<dasyutuCount>().enabled = false;
	}

	public virtual void Main()
	{
	}
}
