/*
 * Moves a 2D projectile each frame. When its trigger meets an object tagged Player, obj or zimen,
 * it sends that object one point of damage, spawns the prefab at the hit point and destroys
 * itself.
 */
using System;
using UnityEngine;
[Serializable]
public class EnemyBullet : MonoBehaviour
{
	public float speed;
	private Vector3 direction;
	public Rigidbody2D rb2D;
	public GameObject prefab;
	public EnemyBullet()
	{
		speed = 10f;
		direction = Vector3.right;
	}

	public virtual void Start()
	{
		rb2D = GetComponent<Rigidbody2D>();
	}

	public virtual void Update()
	{
		// The direction is subtracted, so the default right vector makes the projectile travel
		// left at 10 units per second.
		rb2D.MovePosition(rb2D.position - (Vector2) direction * speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj" || col.gameObject.tag == "zimen")
		{
			col.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			GameObject bullet = (GameObject) Instantiate(prefab);
			bullet.transform.position = transform.position;
			Destroy(gameObject);
		}
	}

	public virtual void SetDirection(Vector3 dir)
	{
		direction = dir;
	}

	public virtual void Main()
	{
	}
}
