/*
 * Spawns a volley of five prefabs near this object whenever BulletTime passes BulletRate. A
 * repeating 15-second moveTime schedule sets BulletRate to 100, which pauses firing, or to 0.1,
 * which fires at most once every 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BossBulletSporn : MonoBehaviour
{
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;

    public float BulletTime;
    public float BulletRate;
    public float moveTime;

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        BulletTime += Time.deltaTime;
        if (BulletRate < BulletTime)
        {
            BulletTime = 0;
            LoadBullet();
        }

        moveTime += Time.deltaTime;

        // These checks are independent and run in order, so the last one passed wins: at moveTime
        // 10, >3 sets 100, >6 sets 0.1 and >9 sets 100 again. After the reset at 15 the rate is
        // left at 0.1, so from the second cycle on it also fires from 0 to 3.
        if (moveTime > 3)
        {
            BulletRate = 100.0f;
        }
        if (moveTime > 6)
        {
            BulletRate = 0.1f;
        }
        if (moveTime > 9)
        {
            BulletRate = 100.0f;
        }
        if (moveTime > 14)
        {
            BulletRate = 0.1f;
        }
        if (moveTime > 15)
        {
            moveTime = 0;
        }
    }
    public virtual GameObject LoadBullet()
    {
        GameObject newObject = Instantiate(prefab2) as GameObject;
        GameObject newObject2 = Instantiate(prefab3) as GameObject;
        GameObject newObject3 = Instantiate(prefab4) as GameObject;
        GameObject newObject4 = Instantiate(prefab5) as GameObject;
        GameObject newObject5 = Instantiate(prefab6) as GameObject;
        // Two copies sit 0.2 below the spawner and three sit 0.4 above it, all 1 unit further
        // along z.
        newObject.transform.position = transform.position + new Vector3(0.0f, -0.2f, 1.0f);
        newObject2.transform.position = transform.position + new Vector3(0.0f, -0.2f, 1.0f);
        newObject3.transform.position = transform.position + new Vector3(0.0f, 0.4f, 1.0f);
        newObject4.transform.position = transform.position + new Vector3(0.0f, 0.4f, 1.0f);
        newObject5.transform.position = transform.position + new Vector3(0.0f, 0.4f, 1.0f);

        return null;
    }
    public virtual void Main()
    {
    }
}
