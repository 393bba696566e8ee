/*
 * Moves a projectile 0.2 units left per frame in its own local space. When it touches the player,
 * an obj or the ground, it sends ApplyDamage 1, spawns prefab at its position and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class syotoganBullet1 : MonoBehaviour {
	
	public float speed = 10.0f;
	private Vector3 direction = Vector3.right;
	public Rigidbody2D rb2D;
	public GameObject prefab;
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
		//ここでX方向の移動量で移動。
		transform.Translate(-0.2f,0,0);
		
		
	}
	
	public virtual void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player"||col.gameObject.tag == "obj"||col.gameObject.tag == "zimen") {
			// DontRequireReceiver keeps hits on ground or obj objects without an ApplyDamage
			// method from raising errors.
			col.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			
			GameObject bullet_fab = Instantiate(prefab) as GameObject;
			bullet_fab.transform.position = transform.position ;//初期位置調整。
			
			Destroy(gameObject);
		}
    }

	
		public virtual void SetDirection(Vector3 dir)
		{
			direction = dir;
		}

	public virtual void Main(){
	}
}
