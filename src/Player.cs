/*
 * Handles the player. Update reads input for walking, climbing, jumping and shooting on a
 * cooldown. Collision and trigger callbacks keep the isGrounded, hasigoStay and kabe flags that
 * Update and FixedUpdate read. ApplyDamage subtracts health, gives two seconds of invulnerability
 * and, at zero health, shows the game-over UI and disables this component. life and damagetriiger
 * are static, so every Player shares them and Reper changes life directly; Start resets both.
 */
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour {

	public float spd=1;//スピード調整
	public float jump=0.3f;//ジャンプ力
	public float thrust;//浮力
	public Rigidbody2D rb;//2Dの物理エンジン
	public SpriteRenderer sr;//自身の画像
	public GameObject prefab;//弾の画像
	/// <summary>
	/// Start resets this to 10, and Reper's healing never raises it above 10.
	/// </summary>
	[System.NonSerialized]public static float life;//体力
	public int damagetime=5;//ダメージ受けた後、無敵になる時間
	public float cooltime;//攻撃のクールタイム
	public float time;//クールタイムで使う時間
	public bool shoot;//攻撃のbool
	public KeyCode shootB;
	public AudioSource attackAudio;//オーディオ
	public AudioClip attacks;//効果音でいれる音
	public float attackAudioTime;//効果音の調整
	public bool game;
	/// <summary>
	/// ApplyDamage only subtracts life while this is true. A hit clears it, and Damageflag sets it
	/// again two seconds later.
	/// </summary>
	[System.NonSerialized]public static bool damagetriiger = true;//ダメージを受けた時にfalseになってInvoke
	public bool kabe;
	public bool isGrounded;//着地した時とかにTrue
	public float spdH=0.1f;
	public bool desu;

	public bool Damege;
	public bool st;//アニメのbool
	public Animator animator;//攻撃のanim
	public bool hasigoStay;
	public GameObject uiButton;//ゲームオーバーのボタン
	public GameObject uiButton2;//ゲームオーバータイトルのボタン
	public GameObject obj;//UI
	public UnityEngine.EventSystems.EventSystem uiEvent;
	bool isRight = true;

	// Use this for initialization
	public virtual void Start () 
	{
		
	   	shoot = true;
		// The cooldown counts down from cooltime and starts full.
		time = cooltime;
		life = 10;
		rb = GetComponent<Rigidbody2D>();	
		sr = GetComponent<SpriteRenderer>();
		animator = gameObject.GetComponent<Animator>();	
		attackAudio = GetComponent<AudioSource>();
		game=true;//プレイヤーが動ける
		damagetriiger = true;//けがのbool
	}

	// Update is called once per frame移動に関するやつ
	public virtual void Update () {	
		if(Input.GetAxisRaw("Horizontal") < 0){
			// Horizontal movement moves the transform directly by spd per second, scaled by
			// deltaTime, so walking speed is the same at any frame rate.
			transform.position = new Vector3(transform.position.x - spd * Time.deltaTime, transform.position.y, transform.position.z);
			sr.flipX = true;
			animator.SetFloat ("Speed_h",spd);//x方向の移動スピード
		}else if(Input.GetAxisRaw("Horizontal") > 0){
			transform.position = new Vector3(transform.position.x + spd * Time.deltaTime, transform.position.y, transform.position.z);
			sr.flipX = false;
			animator.SetFloat ("Speed_h",spd);//x方向の移動スピード
		}else{
			animator.SetFloat ("Speed_h",0);//x方向の移動スピード
		}
		
		animator.SetBool("hasigoStay",hasigoStay);
		
		
		// Climbing only works inside a ladder trigger, where FixedUpdate sets gravity to zero so
		// the player holds position.
		if(Input.GetAxisRaw("Vertical") > 0 && hasigoStay == true){
			transform.position = new Vector3(transform.position.x,transform.position.y + spd * Time.deltaTime,transform.position.z);//y方向の移動スピード
		}
		
		// Moving down is blocked while grounded, so the player cannot push through the floor at
		// the foot of a ladder.
		if(Input.GetAxisRaw("Vertical") < 0 && hasigoStay == true &&  isGrounded == false){
			transform.position = new Vector3(transform.position.x,transform.position.y - spd * Time.deltaTime,transform.position.z);//y方向の移動スピード
		}
		
		
		if(isGrounded == true){
			if(Input.GetKeyDown("space") || Input.GetKeyDown("joystick 1 button 1")){
				// A jump needs isGrounded from the collision callbacks. Near a kabe trigger, it
				// fires the kabe animation instead of setting Grounded.
				rb.AddForce(transform.up * thrust);
				if(kabe == true){
						animator.SetTrigger("kabe");
				}
				
				else{
						animator.SetBool("Grounded",true);
						
				}
			}
		}else{
			animator.SetBool("Grounded",false);
			
		}
		
		// Both conditions must hold: a shoot key press and shoot still true. After a shot, time
		// drops by frame time until it falls below 0. For example, with cooltime 0.5 the next shot
		// is possible just over half a second later.
		if(Input.GetKeyDown(shootB) || Input.GetKeyDown("joystick 1 button 5"))if(shoot)//攻撃しているか
		{
			GameObject bullet = LoadBullet();//弾のロード
			shoot = false;
			attackAudio.PlayOneShot(attacks,attackAudioTime);
			animator.SetTrigger("Attack");//攻撃モーション
		}
		if(!shoot)
		{
			time -= Time.deltaTime;
		}
		if(time<0)
		{
			time = cooltime;
			shoot = true;
		}
		
	}
	
	public virtual void FixedUpdate () {//高さ調節
		
		if(hasigoStay == true){
			
			// Gravity is switched per physics step from the ladder flag, so leaving the ladder
			// trigger restores normal falling.
			GetComponent<Rigidbody2D>().gravityScale = 0;
			
		}else{
			GetComponent<Rigidbody2D>().gravityScale = 1;
		}
		

	}
	
	public virtual void OnCollisionEnter2D(Collision2D other) {
		
		// Touching goal does not ground the player here; OnCollisionStay2D grounds on it on the
		// next contact step.
		if(other.gameObject.tag == "zimen" || other.gameObject.tag == "obj")//地面のタグつければ着地判定採用
		{
			isGrounded = true;
		}
		
	}
	public virtual void OnCollisionStay2D (Collision2D other) 
	{
		
		// "goal" counts as ground only while staying on it.
		if(other.gameObject.tag == "zimen" || other.gameObject.tag == "obj" || other.gameObject.tag == "goal"){
			
			
			isGrounded = true;
		}


	}
	
	public virtual void OnCollisionExit2D (Collision2D other) {

		// Leaving any one of these colliders clears isGrounded, even while another is still
		// touched, until OnCollisionStay2D sets it again.
		if (other.gameObject.tag == "zimen" || other.gameObject.tag == "obj" || other.gameObject.tag == "goal") {
			isGrounded = false;
		}
	}
	
	public virtual GameObject LoadBullet()//弾のアニメ
	{
		 // The bullet spawns 0.2 above the player and 1 unit further on z. The prefab must carry a
		 // Bullet component, and its direction follows the sprite's facing at the moment of
		 // firing.
		 GameObject bullet = Instantiate(prefab) as GameObject;
		 bullet.transform.position = transform.position + new Vector3(0, 0.2f, 1);//初期位置調整。

		 //弾発射時のプレイヤーの向きにより、発射方向を制御
		 var direction = Vector3.right;
		 //spriteが左を向いていれば
		 if (sr.flipX) {
			direction*=-1;
		} 
		//弾の発射方向を指示
		bullet.GetComponent<Bullet>().SetDirection(direction);
		 return bullet;
	}

	public virtual void ApplyDamage(float damage)//あたり判定とdesu
	{	
		// Enemy projectiles call this through SendMessage. For example, life 10 hit for 2 becomes
		// 8, and the player is pushed 0.3 units opposite to the facing direction. The death check
		// runs even when the hit was ignored during invulnerability.
		if(game == true)
		{
			
			if(damage != 0 && damagetriiger == true)
				{
					life -= damage;
					Damege = true;
					animator.SetTrigger("Damege");
					
					damagetriiger = false;
					Invoke("Damageflag",2);
					if(sr.flipX){
						transform.position = new Vector3(transform.position.x + 0.3f,transform.position.y,transform.position.z);
					}else{
						transform.position = new Vector3(transform.position.x - 0.3f,transform.position.y,transform.position.z);
					}
					
	   			}
			if(life <= 0)
					{
						uiButton.SetActive(true);//死んだらButton出る
						uiButton2.SetActive(true);
						obj.SetActive(true);//これがないと、ボタンフェード出ない
						// Selecting uiButton gives keyboard or controller navigation a starting
						// button on the game-over screen.
						uiEvent.SetSelectedGameObject(uiButton);//ここでボタンセット
						animator.SetBool("desu",true);//アニメ
						GetComponent<Player>().enabled=false;//プレーヤー動かせなくする
						game = false;//プレイヤー動かせない
					}
		}
		

	}
	
	public virtual void OnTriggerStay2D(Collider2D col) {
		if(col.tag == "hasigo")
		{
			hasigoStay=true;
			// Velocity is zeroed on every physics step inside the ladder, so a jump or fall stops
			// on entering it.
			rb.velocity = Vector2.zero;
		}
		
		if(col.tag == "start")
		{
			
			animator.SetBool("st",true);//スタート時のやつ
			Debug.Log("hit");
		}
		
		if(col.tag == "kabe"){
			kabe = true;
		}
		
	}
	public virtual void OnTriggerExit2D(Collider2D col) {

				if(col.tag == "hasigo")hasigoStay=false;
				if(col.tag == "start")animator.SetBool("st",false);
				if(col.tag == "kabe"){
					kabe = false;
				}
	}
	
	/// <summary>
	/// Invoke calls this by name two seconds after a hit, ending the invulnerability.
	/// </summary>
	public virtual void Damageflag()
	{
		damagetriiger = true;
	}

	public virtual void Main(){
	}
}
