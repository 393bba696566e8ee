/*
 * Runs an enemy through a repeating script of about 49 seconds, keyed on moveTime, which Update
 * advances by frame time. Each phase either fires a projectile pattern at BulletRate intervals,
 * stops firing by setting BulletRate to 100, or warps. A warp switches the collider off while the
 * warp animation plays, then moves the enemy to a fixed point and turns the collider back on. The
 * phases set and clear the animator bools start, warp and breaker. Start must cache the components
 * before Update uses them.
 */
using UnityEngine;


[System.Serializable]
public class MoveEnemysDebug : MonoBehaviour {

	public Vector2 speed = new Vector2(3,3);
	public GameObject targetObject0;
	float rad;
	public SpriteRenderer sr;


	public Animator animator;
	public float moveTime;
	
	public float BulletTime; 
	public float BulletRate; 
	public GameObject prefab1;
	public GameObject prefab4;
	public GameObject all1,all2,all3,all4,all5,all6,all7;
	public GameObject BossBullet;
	public GameObject BossBullet3;
	public GameObject BossBullet32;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	public bool warp;
	public bool breaker;
	public bool start;
	/// <summary>
	/// This collider is disabled during each warp-out window, so the enemy has no collisions until
	/// it reappears.
	/// </summary>
	private BoxCollider2D col;
	
	
	
	// Use this for initialization
	public virtual void Start () 
	{
		attackAudio = GetComponent<AudioSource>();
		sr = this.GetComponent<SpriteRenderer>();
		animator = gameObject.GetComponent<Animator>();	
		col = GetComponent<BoxCollider2D>();
		rad = Mathf.Atan2(targetObject0.transform.position.y - this.transform.position.y,targetObject0.transform.position.x - this.transform.position.x);
	}
	
	//0～3(ha),5,6,9,13,14,15,()
	// Update is called once per frame
	public virtual void Update () {
		moveTime += Time.deltaTime;
		
		// All windows use strict bounds, so frames landing exactly on a boundary match no phase.
		if(moveTime > 0 && moveTime < 5)
		{	
		 animator.SetBool("start",true);
		}
/*____________________1番目の飛び道具_____________________*/		
		if(moveTime > 5 && moveTime < 10)
		{
			// On the first pass this uses the Inspector BulletRate; on later passes it uses 0.1,
			// left by the final window.
			animator.SetBool("start",false);	

			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				BulletTime = 0;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				LoadBulletLeft();
			}
			
		}
		
		if(moveTime > 10 && moveTime < 13)
		{
			BulletRate = 100;	
			animator.SetBool("warp",true);	
			col.enabled = false;
		}
		
		
		if(moveTime > 13 && moveTime < 16)//restart　左
		{
			// The two-argument Vector3 constructor sets z to 0, while the other warp points use z
			// 0.88.
			this.transform.position = new Vector3(-8.51f,-2.74f);
			sr.flipX = true;			
			animator.SetBool("warp",false);
			col.enabled = true;	
			
		
			animator.SetFloat("speed_h",speed.magnitude);
		}
/*____________________2番目の飛び道具_____________________*/		
		
		if(moveTime > 16 && moveTime < 19)//right
		{
			BulletRate = 0.1f;
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				BulletTime = 0;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				LoadBulletRight();
			}
			
		}
		
		
		// No window covers 19–22, so the enemy holds still without firing until this warp-out.
		if(moveTime > 22 && moveTime < 25)
		{
			BulletRate = 100;	
			animator.SetBool("warp",true);
			col.enabled = false;
		}
		
		if(moveTime > 25 && moveTime < 28)//restart　上
		{
			
			this.transform.position = new Vector3(0f,4.54f,0.88f);
			sr.flipX = false;	
			animator.SetBool("warp",false);	
			col.enabled = true;	
			// breaker stays true through 28–34 and is cleared in the 34–37 warp-out.
			animator.SetBool("breaker",true);	
			animator.SetFloat("speed_h",speed.magnitude);
		}
/*____________________3番目の飛び道具_____________________*/		
		if(moveTime > 31 && moveTime < 34)
		{
			BulletRate = 0.1f;
			BulletTime += Time.deltaTime;
		   
		}
		// This check sits outside the 31–34 window, so it runs every frame. It launches the
		// seven-way spread whenever BulletTime exceeds BulletRate, and BulletTime only grows
		// inside firing windows.
		if (BulletTime > BulletRate)
		{
			BulletTime = 0;
			attackAudio.PlayOneShot(attacks,attackAudioTime);
			LoadBulletAll();
			
		}
		
		if(moveTime > 34 && moveTime < 37)
		{
				BulletRate = 100;		
			animator.SetBool("warp",true);	
			col.enabled = false;
			animator.SetBool("breaker",false);	
		}
		
		
		if(moveTime > 37 && moveTime < 40)//restart　X
		{
			this.transform.position = new Vector3(0,-2.75f,0.88f);
			sr.flipX = false;	
			animator.SetBool("warp",false);	
			col.enabled = true;	
			
		
			animator.SetFloat("speed_h",speed.magnitude);
		}

/*____________________4番目の飛び道具_____________________*/
		if(moveTime > 40 && moveTime < 43)
		{
			// BulletRate is not changed here; it stays 100 from the 34–37 window.
			animator.SetBool("warp",true);	
			col.enabled = false;
		}
		
		if (moveTime > 43 && moveTime < 46)
		{	
			this.transform.position = new Vector3(8.51f, -2.73f, 0.88f);
			sr.flipX = false;	
			animator.SetBool("warp", false);	
			col.enabled = true;
			
			
			animator.SetFloat("speed_h",speed.magnitude);
		}

		// Restarts the cycle. The next 5–10 phase fires every 0.1 seconds instead of at the
		// Inspector rate.
		if (moveTime > 46 && moveTime < 49)
		{
			BulletRate = 0.1f;
			moveTime = 0;
		}
	}
	
	public virtual GameObject LoadBulletLeft()
	{
		GameObject bullet = Instantiate(prefab1) as GameObject;
		GameObject bullet2 = Instantiate(prefab1) as GameObject;
		bullet.transform.position = transform.position + new Vector3(0, -0.2f, 1);//初期位置調整。
	
		bullet2.transform.position = transform.position + new Vector3(0, 0.4f, 1);//初期位置調整。
		return bullet;
	}
	
	public virtual GameObject LoadBulletRight()
	{
		GameObject bullet = Instantiate(prefab4) as GameObject;
		GameObject bullet2 = Instantiate(prefab4) as GameObject;
		bullet.transform.position = transform.position + new Vector3(0, -0.2f, 1);//初期位置調整。
	
		bullet2.transform.position = transform.position + new Vector3(0, 0.4f, 1);//初期位置調整。
		
		return bullet;
	}
	public virtual GameObject LoadBulletAll()
	{
		// The seven prefabs all spawn at the enemy's position with no rotation, so any spread
		// comes from the prefabs themselves. The method returns null.
		GameObject bullet = Instantiate(all1, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet2 = Instantiate(all2, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet3 = Instantiate(all3, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet4 = Instantiate(all4, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet5 = Instantiate(all5, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet6 = Instantiate(all6, transform.position, Quaternion.identity) as GameObject;
		GameObject bullet7 = Instantiate(all7, transform.position, Quaternion.identity) as GameObject;
	
		return null;
	}

	public virtual void Main(){
	}
}
