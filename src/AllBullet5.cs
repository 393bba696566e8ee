/*
 * Moves its object a fixed local (0, -0.2) each frame. When its trigger touches a collider tagged
 * Player, obj or zimen, it sends that object 1 damage, leaves a copy of prefab at its spot and
 * destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class AllBullet5 : MonoBehaviour
{

    public float speed;

    Vector3 direction;

    public Rigidbody2D rb2D;
    public GameObject prefab;

    public AllBullet5()
    {
        speed = 10.0f;
        direction = Vector3.right;
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Only y changes: after 10 frames it has moved -2 along its local y, with x unchanged.
        transform.Translate(0, -0.2f, 0);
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
