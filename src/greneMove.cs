/*
 * Aims once at Start toward targetObject, then moves a fixed step along that angle every frame
 * without following the target afterwards.
 */
using System;
using UnityEngine;
[Serializable]
public class greneMove : MonoBehaviour
{
	public Vector2 speed;
	public GameObject targetObject;
	private float rad;
	public greneMove()
	{
		speed = new Vector2(0.05f, 0.05f);
	}

	public virtual void Start()
	{
		Vector2 direction = default(Vector2);
		direction.x = targetObject.transform.position.x - transform.position.x;
		direction.y = targetObject.transform.position.y - transform.position.y;
		rad = Mathf.Atan2(direction.y, direction.x);
	}

	public virtual void Update()
	{
		Vector3 vector = transform.position;
		// The step is per frame, not scaled by time. With both default speed parts at 0.05, the
		// object moves 0.05 units each frame along its aim.
		vector.x += speed.x * Mathf.Cos(rad);
		vector.y += speed.y * Mathf.Sin(rad);
		transform.position = vector;
	}

	public virtual void Main()
	{
	}
}
