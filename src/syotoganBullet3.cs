/*
 * Moves a projectile each frame by -0.2 local x and -0.05 local y, slanting down; a Player, obj or
 * zimen tagged hit sends ApplyDamage 1 and swaps it for prefab.
 */
using UnityEngine;

public class syotoganBullet3 : MonoBehaviour {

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
		transform.Translate(-0.2f, -0.05f, 0);
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj" || col.gameObject.tag == "zimen") {
			col.gameObject.SendMessage ("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
			GameObject go = Instantiate (prefab) as GameObject;
			go.transform.position = transform.position;
			// Removal happens at frame end, after prefab placement.
			Destroy (gameObject);
		}
	}

	public void SetDirection( Vector3 dir )
	{
		direction = dir;
	}
}
