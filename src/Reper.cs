/*
 * Heals the player by 3 when the player touches this pickup, caps life at 10, plays a sound and
 * destroys the pickup.
 */
using UnityEngine;

[System.Serializable]
public class Reper : MonoBehaviour {

	public System.Type gobj = typeof(GameObject); // GameObject
	public AudioSource attackAudio;
	public AudioClip attacks;
	public float attackAudioTime;
	
	// Use this for initialization
	public virtual void Start () {
		attackAudio = GetComponent<AudioSource>();
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

		public virtual void OnTriggerEnter2D(Collider2D other) {//マジックバナナにあたった時
		// For example, life 8 becomes 11 and is then capped to 10; at life 10 the pickup is left
		// in place.
		if (Player.life <= 9)
		{
			if (other.tag == "Player") {
	
				Player.life += 3;
				if(Player.life > 10) Player.life = 10;
				attackAudio.PlayOneShot(attacks,attackAudioTime);
				Destroy (gameObject);
			}
		}
    }


	public virtual void Main(){
	}
}
