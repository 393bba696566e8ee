/*
 * Moves its Rigidbody2D along direction at speed units per second. When its trigger touches a
 * collider tagged enemy, obj or zimen, it sends that object 1 damage, leaves a prefab copy there
 * and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour
{
    public float speed;

    Vector3 direction;

    public Rigidbody2D rb2D;
    public bool shoot;
    public Animator animator;
    public GameObject prefab;

    public Bullet()
    {
        speed = 10.0f;
        direction = Vector3.right;
    }
    public virtual void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }
    public virtual void Update()
    {
        // With speed 10 and a 0.02-second frame it moves 0.2 units. direction is used as given, so
        // its length scales the speed.
        rb2D.MovePosition(rb2D.position + (Vector2)(direction * speed * Time.deltaTime));
    }
    public virtual void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "enemy" || col.gameObject.tag == "obj" || col.gameObject.tag == "zimen")
        {
            col.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);

            GameObject bum = Instantiate(prefab) as GameObject;
            bum.transform.position = transform.position;
            Destroy(gameObject);
        }
    }
    public virtual void SetDirection(Vector3 dir)
    {
        direction = dir;
    }
    public virtual void Main()
    {
    }
}
