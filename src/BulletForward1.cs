/*
 * Fires a missile whenever the static bulletchk1 flag is set, and re-arms that flag after half a
 * second, so once triggered it keeps firing about every 0.5 s. Live missiles move 15 units forward
 * per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BulletForward1 : MonoBehaviour
{
    public GameObject Missile;
    public GameObject MissilePos;
    public GameObject ourplayer;

    public static bool bulletchk1;

    private List<GameObject> bullets = new List<GameObject>();

    void Start()
    {
        bulletchk1 = false;
    }

    void Update()
    {
        if (bulletchk1)
        {
            bullets.Add(Instantiate(Missile, MissilePos.transform.position, MissilePos.transform.rotation));

            bulletchk1 = false;

            // The coroutine sets the flag true again, so firing repeats until something else
            // clears it.
            StartCoroutine("newbullet");
        }

        bullets.RemoveAll(bullet => !bullet);
        foreach (GameObject bullet in bullets)
        {
            bullet.transform.Translate(Vector3.forward * 15);
            // Schedules removal three seconds out. RemoveAll then prunes the entry once the object
            // is gone.
            Destroy(bullet, 3.0f);
        }
    }

    IEnumerator newbullet()
    {
        yield return new WaitForSeconds(0.5f);

        bulletchk1 = true;
    }
}
