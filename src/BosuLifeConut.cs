/*
 * Shows one of eleven objects to match Bosu.life. It reads that static value every frame and steps
 * through thresholds from 50 down to 0 in fives.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BosuLifeConut : MonoBehaviour
{
    public GameObject obj;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;
    public GameObject obj6;
    public GameObject obj7;
    public GameObject obj8;
    public GameObject obj9;
    public GameObject obj10;
    public GameObject obj11;
    [NonSerialized]
    public static float count;
    public float bossLife;

    public virtual void Start()
    {
        count = 10;
        bossLife = 50;
    }
    public virtual void Update()
    {
        // The checks are not exclusive, and each one hides the object the previous one showed, so
        // the last threshold passed decides what stays visible. At life 32, obj through obj3 are
        // shown and then hidden in turn, and obj4 is left active.
        if (Bosu.life <= 50)
        {
            obj.SetActive(true);
        }
        if (Bosu.life <= 45)
        {
            obj.SetActive(false);
            obj2.SetActive(true);
        }
        if (Bosu.life <= 40)
        {
            obj2.SetActive(false);
            obj3.SetActive(true);
        }
        if (Bosu.life <= 35)
        {
            obj3.SetActive(false);
            obj4.SetActive(true);
        }
        if (Bosu.life <= 30)
        {
            obj4.SetActive(false);
            obj5.SetActive(true);
        }
        if (Bosu.life <= 25)
        {
            obj5.SetActive(false);
            obj6.SetActive(true);
        }
        if (Bosu.life <= 20)
        {
            obj6.SetActive(false);
            obj7.SetActive(true);
        }
        if (Bosu.life <= 15)
        {
            obj7.SetActive(false);
            obj8.SetActive(true);
        }
        if (Bosu.life <= 10)
        {
            obj8.SetActive(false);
            obj9.SetActive(true);
        }
        if (Bosu.life <= 5)
        {
            obj9.SetActive(false);
            obj10.SetActive(true);
        }
        // At life 0 or below, obj11 replaces obj10. A drop of several steps in one frame still
        // runs through every stage on the way.
        if (Bosu.life <= 0)
        {
            obj10.SetActive(false);
            obj11.SetActive(true);
        }
    }
    public virtual void Main()
    {
    }
}
