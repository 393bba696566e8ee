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
		rb2D = (Rigidbody2D) GetComponent(typeof(Rigidbody2D));
	}

	public virtual void Update()
	{
		Vector2 temp = default(Vector2);
		temp = (Vector2) direction;
		// Adds the direction, so by default this bullet travels right.
		rb2D.MovePosition(rb2D.position + temp * speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		GameObject bullet = null;
		// Ground tagged zimen is not in this list, so this bullet passes through it.
		if (((Component) col).gameObject.tag == "Player" || ((Component) col).gameObject.tag == "obj")
		{
			((Component) col).gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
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
