/*
 * Keeps this object's y at 5 above the player's y, which is read once at start; x and z are left
 * unchanged.
 */
using System;
using UnityEngine;
[Serializable]
public class gameover_image : MonoBehaviour
{
	public float playery;
	public GameObject player_obj;
	public virtual void Start()
	{
		playery = player_obj.transform.position.y;
	}

	public virtual void Update()
	{
		Vector3 vector = transform.position;
		vector.y = 5 + playery;
		transform.position = vector;
	}

	public virtual void Main()
	{
	}
}
