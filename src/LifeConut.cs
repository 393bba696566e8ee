/*
 * Reflects the static Player.life onto eleven scene objects every frame, one for each life value
 * from 10 down to 0. It turns on the object for every value that life has dropped to.
 */
using System;
using UnityEngine;
[Serializable]
public class LifeConut : MonoBehaviour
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

	public virtual void Update()
	{
		// Each threshold reached turns obj off and its own object on, but never hides objects from
		// higher thresholds. With life 4, obj2 through obj7 are all active and obj is off.
		if (Player.life <= 10)
			obj.SetActive(true);

		if (Player.life <= 9)
		{
			obj.SetActive(false);
			obj2.SetActive(true);
		}

		if (Player.life <= 8)
		{
			obj.SetActive(false);
			obj3.SetActive(true);
		}

		if (Player.life <= 7)
		{
			obj.SetActive(false);
			obj4.SetActive(true);
		}

		if (Player.life <= 6)
		{
			obj.SetActive(false);
			obj5.SetActive(true);
		}

		if (Player.life <= 5)
		{
			obj.SetActive(false);
			obj6.SetActive(true);
		}

		if (Player.life <= 4)
		{
			obj.SetActive(false);
			obj7.SetActive(true);
		}

		if (Player.life <= 3)
		{
			obj.SetActive(false);
			obj8.SetActive(true);
		}

		if (Player.life <= 2)
		{
			obj.SetActive(false);
			obj9.SetActive(true);
		}

		if (Player.life <= 1)
		{
			obj.SetActive(false);
			obj10.SetActive(true);
		}

		if (Player.life <= 0)
		{
			obj.SetActive(false);
			obj11.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
