/*
 * Each frame, moves this object to the player's x position at a fixed y of 0 and z of -9.18, then
 * clamps x to the range -10 to 10.
 */
using System;
using UnityEngine;
[Serializable]
public class CrBosu : MonoBehaviour
{
	public MonoBehaviour camera;
	public GameObject Player;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3(Player.transform.position.x, 0, -9.18f);
		if (transform.position.x < -10)
			transform.position = new Vector3(- 10, 0, -9.18f);
		if (transform.position.x >= 10)
			transform.position = new Vector3(10, 0, -9.18f);
	}

	public virtual void Main()
	{
	}

	public CrBosu()
	{
	}
}
