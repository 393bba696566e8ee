/*
 * Runs a boss whose hit points are held in the static life, which BosuLifeConut also reads.
 * Touching a Player sends it 1 damage, and each ApplyDamage lowers life. At zero or below, the
 * boss shows obj2 in its place and destroys itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

[System.Serializable]
public class Bosu : MonoBehaviour
{
    public float power;
    public Animator animator;
    public Vector2 offset;
    public GameObject prefab;
    public GameObject uiButton;
    public GameObject uiButton2;
    public GameObject obj;
    public GameObject obj2;
    [NonSerialized]
    public static float life = 50;
    public EventSystem uiEvent;
    public SpriteRenderer sr;

    public Bosu()
    {
    }
    public virtual void Start()
    {
        animator = GetComponent<Animator>();
        sr = GetComponent<SpriteRenderer>();
        life = 50;
    }
    public virtual void Update()
    {
    }
    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player")
            coll.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);
    }
    public virtual void ApplyDamage(float damage)
    {
        life -= damage;
        if (life <= 0)
        {
            obj2.SetActive(true);
            obj2.transform.position = transform.position;
            Dead();
        }
    }

    public virtual void Dead()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
