/*
 * Moves its object a fixed local (-0.4, -0.2) each frame. When its trigger touches a collider
 * tagged Player, obj or zimen, it sends that object 1 damage, leaves a copy of prefab at its spot
 * and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class AllBullet6 : MonoBehaviour
{
    public float speed;

    Vector3 direction;

    public Rigidbody2D rb2D;
    public GameObject prefab;

    public AllBullet6()
    {
        speed = 10.0f;
        direction = Vector3.right;
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // x moves twice as far as y, so ten frames give (-4, -2), a flatter path than a 1:1
        // diagonal.
        transform.Translate(-0.4f, -0.2f, 0);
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
