/*
 * Each frame, places this object at the player's x position with a fixed y of 0 and z of -9.18,
 * clamping x between -10 and 95.
 */
using System;
using UnityEngine;
[Serializable]
public class cr : MonoBehaviour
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
		if (transform.position.x >= 95)
			transform.position = new Vector3(95, 0, -9.18f);
	}

	public virtual void Main()
	{
	}

	public cr()
	{
	}
}
