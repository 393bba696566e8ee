/*
 * Falls 0.2 units along its local y each frame. When its trigger meets an object tagged Player,
 * obj or zimen, it spawns the prefab 0.5 units higher and 1 unit lower on z, then destroys itself;
 * it sends no damage.
 */
using System;
using UnityEngine;
[Serializable]
public class meteo : MonoBehaviour
{
	public float speed;
	private Vector3 direction;
	public Rigidbody2D rb2D;
	public bool shoot;
	public Animator animator;
	public GameObject prefab;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	public meteo()
	{
		speed = 10f;
		direction = Vector3.right;
	}

	public virtual void Start()
	{
		rb2D = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();
		attackAudio = GetComponent<AudioSource>();
		// The sound is started once, when the meteor appears.
		attackAudio.PlayOneShot(attacks, attackAudioTime);
	}

	public virtual void Update()
	{
		// The fall is per frame, not per second, so how fast it falls depends on the frame rate.
		transform.Translate(0, - 0.2f, 0);
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj" || col.gameObject.tag == "zimen")
		{
			GameObject meteoEffect = (GameObject) Instantiate(prefab);
			meteoEffect.transform.position = transform.position + new Vector3(0, 0.5f, - 1);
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
