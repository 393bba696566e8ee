/*
 * Moves a fixed local (0.2, -0.2) each frame. Its trigger sends 1 damage to colliders tagged
 * Player, obj or zimen, drops a prefab copy where it hit and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class BossBllet4 : MonoBehaviour
{
    public float speed;

    Vector3 direction;

    public Rigidbody2D rb2D;
    public bool shoot;
    public Animator animator;
    public GameObject prefab;

    public BossBllet4()
    {
        speed = 10.0f;
        direction = Vector3.right;
    }
    public virtual void Start()
    {
        // Start overwrites any Inspector values of rb2D and animator with this object's own
        // components. If a component is missing, its field is left null.
        rb2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }
    public virtual void Update()
    {
        transform.Translate(0.2f, -0.2f, 0);
    }
    public virtual void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "obj" || col.gameObject.tag == "zimen")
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
