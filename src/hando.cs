/*
 * Fires shots in bursts. Each time BulletTime passes BulletRate, it plays the attack sound at
 * volume scale 5 and spawns prefab1 slightly left of and above this object. Both timers restart
 * every StopRate seconds. Touching a Player-tagged body sends it one damage, and ApplyDamage
 * removes the object once life reaches zero, without adding any score.
 */
using System;
using UnityEngine;
[Serializable]
public class hando : MonoBehaviour
{
	public float life;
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
	public int attackAudioTime;
	public Vector2 offset;
	public hando()
	{
		life = 3;
	}

	public virtual void Start()
	{
		animator = GetComponent<Animator>();
		attackAudio = GetComponent<AudioSource>();
		// Setting this here overrides any value given in the inspector.
		attackAudioTime = 5;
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
			BulletTime = 0;
			StopTime = 0;
		}
	}

	public virtual GameObject LoadBullet()
	{
		GameObject handoBullet = (GameObject) Instantiate(prefab1);
		handoBullet.transform.position = transform.position + new Vector3(- 0.5f, 0.2f, 1);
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
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
