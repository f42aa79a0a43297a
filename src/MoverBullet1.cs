/*
 * Drives a projectile's Rigidbody: it destroys itself after Lifetime seconds, and each physics
 * step either forces velocity along its facing or turns it toward its velocity.
 */
using UnityEngine;

public class MoverBullet1 : WeaponBase
{
    public int Lifetime;
    public float Speed = 80f;
    public float SpeedMax = 80f;
    public float SpeedMult = 1f;

    private void Start()
    {
        Destroy(gameObject, Lifetime);
    }

    private void FixedUpdate()
    {
        if (!GetComponent<Rigidbody>())
        {
            return;
        }

        if (!RigidbodyProjectile)
        {
            GetComponent<Rigidbody>().velocity = transform.forward * Speed;
        }
        else if (GetComponent<Rigidbody>().velocity.normalized != Vector3.zero)
        {
            transform.forward = GetComponent<Rigidbody>().velocity.normalized;
        }

        // Speed grows by SpeedMult per second up to SpeedMax.
        if (Speed < SpeedMax)
        {
            Speed += SpeedMult * Time.fixedDeltaTime;
        }
    }
}
