/*
 * Runs a turret that fires three prefabs from the same offset point every BulletRate seconds, with
 * a sound each time. It deals 1 damage to the player on contact. It loses life through
 * ApplyDamage, and when life reaches 0 or less it adds its score to the shared ScoreSystem.score
 * and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class syotogan : MonoBehaviour {

	
	public float life=3.0f;
	public float score = 10.0f;
	public float BulletTime; 
	public float BulletRate; 
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public float power;
	public bool bakuhatu;
	public Animator animator;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	public Vector2 offset;
	
	// Use this for initialization
	public virtual void Start () 
	{
		animator = gameObject.GetComponent<Animator>();	
		attackAudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
				
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				BulletTime = 0;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				LoadBullet();
			}
	}
	
	public virtual GameObject LoadBullet()
	{
		GameObject bullet = Instantiate(prefab1) as GameObject;
		GameObject bullet2 = Instantiate(prefab2) as GameObject;
		GameObject bullet3 = Instantiate(prefab3) as GameObject;
		// All three copies start at the same point, so how they separate depends on each prefab's
		// own script.
		bullet.transform.position = transform.position + (Vector3)offset;//初期位置調整。
		bullet2.transform.position = transform.position + (Vector3)offset;//初期位置調整。
		bullet3.transform.position = transform.position + (Vector3)offset;//初期位置調整。
		return null;
	}
	
	public virtual void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player") {
			// DontRequireReceiver lets the message reach a Player object that has no ApplyDamage
			// method without raising an error.
			coll.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
		}
    }
    
	public virtual void ApplyDamage(float damage)
	{
		life -= damage;
		// The turret is destroyed when life reaches zero or less, so overkill damage still kills
		// it once.
		if(life <= 0)Dead();
	}
	
	public virtual void Dead()
	{
		// score is static, so points add to the single shared total that the score display reads.
		ScoreSystem.score += score;
		Destroy (gameObject);
	}

	public virtual void Main(){
	}
}
