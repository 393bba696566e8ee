/*
 * Shows the single scene object that matches the static Player.life each frame, going from obj at
 * 10 or more down to obj11 at 0.
 */
using System;
using UnityEngine;
[Serializable]
public class LifeConut2 : MonoBehaviour
{
	public Player deathZone;
	public GameObject obj;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;
	public GameObject obj6;
	public GameObject obj7;
	public GameObject obj8;
	public GameObject obj9;
	public GameObject obj10;
	public GameObject obj11;
	[NonSerialized] public static float count;
	public virtual void Start()
	{
		count = 10;
	}

	/// <summary>
	/// Every object is hidden first; the checks then count up from 0 to 10, each hiding the previous
	/// object, so the highest threshold reached wins; with life 4 only obj7 is shown.
	/// </summary>
	public virtual void Update()
	{
		// Clearing all eleven first means an object shown last frame cannot stay on after life
		// changes. A life below 0 therefore leaves every object hidden, since none of the checks
		// below passes.
		foreach (GameObject shown in new GameObject[] { obj, obj2, obj3, obj4, obj5, obj6, obj7, obj8, obj9, obj10, obj11 })
			shown.SetActive(false);

		// A fractional life counts as the whole value below it. With 4.5, the checks pass up to 4
		// and stop before 5, so obj7 is the one left on.
		if (Player.life >= 0)
			obj11.SetActive(true);

		if (Player.life >= 1)
		{
			obj11.SetActive(false);
			obj10.SetActive(true);
		}

		if (Player.life >= 2)
		{
			obj10.SetActive(false);
			obj9.SetActive(true);
		}

		if (Player.life >= 3)
		{
			obj9.SetActive(false);
			obj8.SetActive(true);
		}

		if (Player.life >= 4)
		{
			obj8.SetActive(false);
			obj7.SetActive(true);
		}

		if (Player.life >= 5)
		{
			obj7.SetActive(false);
			obj6.SetActive(true);
		}

		if (Player.life >= 6)
		{
			obj6.SetActive(false);
			obj5.SetActive(true);
		}

		if (Player.life >= 7)
		{
			obj5.SetActive(false);
			obj4.SetActive(true);
		}

		if (Player.life >= 8)
		{
			obj4.SetActive(false);
			obj3.SetActive(true);
		}

		if (Player.life >= 9)
		{
			obj3.SetActive(false);
			obj2.SetActive(true);
		}

		// Any life above 10 also passes this final check, so obj stays shown for every value of 10
		// or more.
		if (Player.life >= 10)
		{
			obj2.SetActive(false);
			obj.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
