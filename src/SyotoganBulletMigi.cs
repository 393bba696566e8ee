/*
 * Moves a projectile 0.2 units along its local x axis each frame; on touching a Player or obj
 * tagged collider it replaces itself with prefab.
 */
using UnityEngine;

public class SyotoganBulletMigi : MonoBehaviour {

	public float speed = 10.0f;
	private Vector3 direction = Vector3.right;
	public Rigidbody2D rb2D;

	public GameObject prefab;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		// basic movement
		transform.Translate(0.2f, 0, 0);
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj") {
			// DontRequireReceiver keeps the hit from erroring when the target has no ApplyDamage.
			col.gameObject.SendMessage ("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			GameObject go = Instantiate (prefab) as GameObject;
			go.transform.position = transform.position;
			Destroy (gameObject);
		}
	}

	public void SetDirection( Vector3 dir )
	{
		direction = dir;
	}
}
