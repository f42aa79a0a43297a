using UnityEngine;

public class BulletForward : MonoBehaviour
{
    public GameObject Missile;
    public GameObject MissilePos;

    public static bool bulletchk;

    private GameObject bullet;

    void Start()
    {
        bulletchk = false;
    }

    void Update()
    {
        // bulletchk is static, so any script can signal a shot; clearing it spawns one bullet per
        // signal.
        if (bulletchk)
        {
            bullet = Instantiate(Missile, MissilePos.transform.position, MissilePos.transform.rotation);
            bulletchk = false;
        }

        if(bullet)
        {
            bullet.transform.Translate(Vector3.forward * 5);
        }
    }
}
