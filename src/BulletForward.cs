/*
 * Spawns a missile at MissilePos each time another script sets the static bulletchk flag, then
 * moves every live missile five units forward per frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class BulletForward : MonoBehaviour
{
    public GameObject Missile;
    public GameObject MissilePos;

    public static bool bulletchk;

    private List<GameObject> bullets = new List<GameObject>();

    void Start()
    {
        bulletchk = false;
    }

    void Update()
    {
        if (bulletchk)
        {
            bullets.Add(Instantiate(Missile, MissilePos.transform.position, MissilePos.transform.rotation));
            bulletchk = false;
        }

        // Drops destroyed missiles so the loop never moves a dead reference.
        bullets.RemoveAll(bullet => !bullet);
        foreach (GameObject bullet in bullets)
        {
            bullet.transform.Translate(Vector3.forward * 5);
        }
    }
}
