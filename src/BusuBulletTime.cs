/*
 * Destroys its object 3 seconds after Start; Invoke finds DelayMethod by its name string.
 */
using UnityEngine;

[System.Serializable]
public class BusuBulletTime : MonoBehaviour
{
    void Start()
    {
        Invoke("DelayMethod", 3.0f);
    }
    public virtual void DelayMethod()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
