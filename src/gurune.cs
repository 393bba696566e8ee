/*
 * Counts BulletTime up until it passes BulletRate, then sets bakuhatu once, starts the bakuhatu
 * animation and sound, and destroys itself 0.664 seconds later. Touching Player or obj deals 1
 * damage before that moment and 5 after it. ApplyDamage lowers life, and at zero or below Dead
 * adds score to ScoreSystem and destroys the object.
 */
using System;
using UnityEngine;
[Serializable]
public class gurune : MonoBehaviour
{
	public float life;
	public float score;
	public float BulletTime;
	public float BulletRate;
	public GameObject prefab;
	public float power;
	public bool bakuhatu;
	public Animator animator;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	public Vector2 offset;
	public gurune()
	{
		life = 3;
		score = 10;
	}

	public virtual void Start()
	{
		animator = GetComponent<Animator>();
		attackAudio = GetComponent<AudioSource>();
	}

	public virtual void Update()
	{
		// bakuhatu guards the trigger so that the sound and the delayed Destroy start only once.
		if (!bakuhatu)
		{
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				bakuhatu = true;
				animator.SetBool("bakuhatu", true);
				attackAudio.PlayOneShot(attacks, attackAudioTime);
				Destroy(gameObject, 0.664f);
			}
		}
	}

	public virtual GameObject LoadBullet()
	{
		GameObject bullet = (GameObject) Instantiate(prefab);
		bullet.transform.position = transform.position + new Vector3(0, - 8, 0);
		return bullet;
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "obj")
		{
			if (bakuhatu)
				coll.gameObject.SendMessage("ApplyDamage", 5, SendMessageOptions.DontRequireReceiver);
			 else
				coll.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void ApplyDamage(float damage)
	{
		life -= damage;
		if (life <= 0)
			Dead();
	}

	public virtual void Dead()
	{
		ScoreSystem.score += score;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
