/*
 * Spawns one prefab every BulletRate seconds, 1 unit below this object and 1 unit nearer on z.
 */
using UnityEngine;

[System.Serializable]
public class meteoSpon : MonoBehaviour {
	public float BulletTime; 
	public float BulletRate; 
	public GameObject prefab;
	public Animator animator;
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	
	// Use this for initialization
	public virtual void Start () 
	{
		attackAudio = GetComponent<AudioSource>();
		animator = gameObject.GetComponent<Animator>();	
	}
	
	// Update is called once per frame
	public virtual void Update () {
			BulletTime += Time.deltaTime;
			if (BulletTime > BulletRate)
			{
				// BulletTime restarts at 0 instead of keeping the overshoot. With rate 2 and
				// 0.016-second frames, each spawn comes on the first frame after 2 seconds.
				BulletTime = 0;
				LoadBullet();
			}
	}
	
	public virtual GameObject LoadBullet()
	{
		GameObject bullet = Instantiate(prefab) as GameObject;
		bullet.transform.position = transform.position + new Vector3(0, -1, -1);//初期位置調整。
	
		return bullet;
	}

	public virtual void Main(){
	}
}
