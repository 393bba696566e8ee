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
		rb2D = (Rigidbody2D) GetComponent(typeof(Rigidbody2D));
	}

	public virtual void Update()
	{
		Vector2 temp = default(Vector2);
		temp = (Vector2) direction;
		// The position is moved by subtracting the direction, so the default right direction makes
		// this bullet fly left.
		rb2D.MovePosition(rb2D.position - temp * speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		GameObject bullet = null;
		// Unlike the right-moving bullet, this one also stops on ground tagged zimen;
		// DontRequireReceiver lets it hit objects without ApplyDamage.
		if (((Component) col).gameObject.tag == "Player" || ((Component) col).gameObject.tag == "obj" || ((Component) col).gameObject.tag == "zimen")
		{
			((Component) col).gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			// The hit effect is spawned at the bullet's position before the bullet is destroyed.
			bullet = (GameObject) UnityEngine.Object.Instantiate((UnityEngine.Object) prefab);
			bullet.transform.position = transform.position;
			UnityEngine.Object.Destroy((UnityEngine.Object) gameObject);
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
