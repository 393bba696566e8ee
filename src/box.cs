/*
 * Starts with 1 life, subtracts each ApplyDamage amount and destroys itself at zero or below, so a
 * single 1-damage hit removes it.
 */
using UnityEngine;

[System.Serializable]
public class box : MonoBehaviour
{
    public float life;
    public bool isGrounded;

    public box()
    {
        life = 1;
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void ApplyDamage(float damage)
    {
        life -= damage;
        if (life <= 0)
            Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
