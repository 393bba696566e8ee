/*
 * Runs an enemy through a repeating 15-second script. Update adds frame time to moveTime. Each
 * time window then does one of three things: it fires paired bullets whenever BulletTime passes
 * BulletRate, it stops firing by raising BulletRate to 100, or it steps the enemy toward a target
 * found by name. After 15 seconds moveTime returns to 0 and the target goes back to kibako. Start
 * must run first, because it caches the audio, sprite and animator components and reads
 * targetObject0.
 */
using UnityEngine;

[System.Serializable]
public class MoveEnemys : MonoBehaviour {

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
	public GameObject BossBullet;
	public GameObject BossBullet3;
	public GameObject BossBullet32;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	
	
	// Use this for initialization
	public virtual void Start () 
	{
		attackAudio = GetComponent<AudioSource>();
		sr = this.GetComponent<SpriteRenderer>();
		animator = gameObject.GetComponent<Animator>();	
		rad = Mathf.Atan2(targetObject0.transform.position.y - this.transform.position.y,targetObject0.transform.position.x - this.transform.position.x);
	}
	
	//0～3(ha),5,6,9,13,14,15,()
	// Update is called once per frame
	public virtual void Update () {
		moveTime += Time.deltaTime;
		
		
		
		// Windows use strict bounds, so a frame landing exactly on 3, 5, 6 and so on matches none
		// of them. The first cycle fires at the Inspector BulletRate; later cycles inherit 0.1
		// from the 14–15 window.
		if(moveTime > 0 && moveTime < 3){
			
			
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				BulletTime = 0;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				LoadBulletLeft();
			}
			
		}
		
		if(moveTime > 3 && moveTime < 5)
		{
				
		   BulletRate = 100;	
			
		}
		
		
		if(moveTime > 5 && moveTime < 6)//restart　左
		{
			Vector3 speP = targetObject0.transform.position - transform.position;
			// The enemy steps 0.5 units per frame until it is within 1 unit horizontally. For a
			// target 4 units away at the same height, it moves to 3.5, 3, 2.5, 2, 1.5 and 1, then
			// stops because 1 < 1 is false.
			if ( 1 < Mathf.Abs( speP.x ) )
			{	
			Vector3 speB = speP.normalized * 0.5f;
			this.transform.position = this.transform.position + new Vector3(speB.x,speB.y,speB.z);
			sr.flipX = false;
			// speed is zeroed right after, so only the very first step sends a nonzero speed_h,
			// about 4.24 for the initial (3,3).
			animator.SetFloat("speed_h",speed.magnitude);
			speed = new Vector2(0,0);

			}
		}
		
		if(moveTime > 6 && moveTime < 9)//right
		{
			BulletRate = 0.1f;
			sr.flipX = true;
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				BulletTime = 0;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				LoadBulletRight();
			}
			
		}
		
		if(moveTime > 9 && moveTime < 13)
		{
			BulletRate = 100;		
		}
		
		
		if(moveTime > 13 && moveTime < 14)//restart　X
		{
			// An active object named kibako2 must exist, because the next line reads its
			// transform.
			targetObject0 = GameObject.Find("kibako2");	
			Vector3 speP = targetObject0.transform.position - transform.position;
			if ( 1 < Mathf.Abs( speP.x ) )
			{
			Vector3 speB = speP.normalized * 0.5f;
			this.transform.position = this.transform.position + new Vector3(speB.x,speB.y,speB.z);
			sr.flipX = true;
			animator.SetFloat("speed_h",speed.magnitude);
			speed = new Vector2(0,0);

			}
		}
		
		if(moveTime > 14 && moveTime < 15)
		{
			BulletRate = 0.1f;
			sr.flipX = false;
		}
		
		// This runs on a single frame: one step toward kibako3, then the cycle restarts.
		if(moveTime > 15){//リセット
			targetObject0 = GameObject.Find("kibako3");
			Vector3 speP = targetObject0.transform.position - transform.position;
			if ( 1 < Mathf.Abs( speP.x ) )
			{
			Vector3 speB = speP.normalized * 0.5f;
			this.transform.position = this.transform.position + new Vector3(speB.x,speB.y,speB.z);
			sr.flipX = true;
			animator.SetFloat("speed_h",speed.magnitude);
			speed = new Vector2(0,0);

			}
			moveTime = 0;	
			targetObject0 = GameObject.Find("kibako");	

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

	public virtual void Main(){
	}
}
