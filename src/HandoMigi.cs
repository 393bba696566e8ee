/*
 * Fires shots in bursts. Each time BulletTime passes BulletRate, it plays the attack sound and
 * spawns prefab1 slightly right of and above this object. StopTime restarts both timers every
 * StopRate seconds. ApplyDamage lowers life, and at zero or below Dead adds score to the shared
 * ScoreSystem total and destroys the object.
 */
using System;
using UnityEngine;
[Serializable]
public class HandoMigi : MonoBehaviour
{
	public float life;
	public float score;
	public float StopTime;
	public float StopRate;
	public float BulletTime;
	public float BulletRate;
	public GameObject prefab1;
	public float power;
	public bool bakuhatu;
	public Animator animator;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	public Vector2 offset;
	public HandoMigi()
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
		BulletTime += Time.deltaTime;
		if (BulletTime > BulletRate)
		{
			BulletTime = 0;
			attackAudio.PlayOneShot(attacks, attackAudioTime);
			LoadBullet();
		}

		StopTime += Time.deltaTime;
		if (StopTime > StopRate)
		{
			// Resetting BulletTime here restarts the shot countdown. With both timers starting at
			// zero, a StopRate below BulletRate means no shot is ever fired.
			BulletTime = 0;
			StopTime = 0;
		}
	}

	public virtual GameObject LoadBullet()
	{
		GameObject handoBullet = (GameObject) Instantiate(prefab1);
		handoBullet.transform.position = transform.position + new Vector3(0.5f, 0.2f, 0);
		return null;
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player")
			coll.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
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
