using UnityEngine;

[System.Serializable]
public class misairu : MonoBehaviour {

	public float speed = 10.0f;
	private Vector3 direction = Vector3.right;
	public Rigidbody2D rb2D;
	public bool shoot;
	public Animator animator;
	public GameObject prefab;
	
	// Use this for initialization
	public virtual void Start () {
		
		rb2D = GetComponent<Rigidbody2D>();
		animator = gameObject.GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
		// The fall is a fixed 0.2 units per frame, so the speed depends on frame rate;
		// direction never affects movement.
		transform.Translate(0,-0.2f,0);
		
		
		
	}
	
	public virtual void OnTriggerEnter2D(Collider2D col) {
		// The missile explodes on the player, on "obj" or on "zimen", and deals 2 damage to
		// whatever there has an ApplyDamage receiver.
		if (col.gameObject.tag == "Player"||col.gameObject.tag == "obj"||col.gameObject.tag == "zimen") {
			col.gameObject.SendMessage("ApplyDamage", 2, SendMessageOptions.DontRequireReceiver);
			
			GameObject bullet_fab = Instantiate(prefab) as GameObject;
			bullet_fab.transform.position = transform.position + new Vector3(0, 0.5f, -1);//初期位置調整。
			
			// The explosion prefab is spawned before the missile is destroyed, because it takes
			// its position from this transform.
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
