/*
 * Moves a 2D projectile along its direction at speed units per second. When its trigger meets an
 * object tagged Player or obj, it sends one damage, spawns the prefab there and destroys itself.
 */
using System;
using UnityEngine;
[Serializable]
public class enemyBulletMigi : MonoBehaviour
{
	public float speed;
	private Vector3 direction;
	public Rigidbody2D rb2D;
	public GameObject prefab;
	public enemyBulletMigi()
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
		// The direction is added, so by default this projectile travels right, the opposite way
		// from EnemyBullet.
		rb2D.MovePosition(rb2D.position + (Vector2) direction * speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj")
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
