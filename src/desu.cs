/*
 * Destroys its own object on the first 2D collision with anything.
 */
using System;
using UnityEngine;
[Serializable]
public class desu : MonoBehaviour
{
	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
