/*
 * On a Fire1 or Jump press, spawns the projectile one unit ahead of this transform and launches it
 * forward.
 */
using UnityEngine;

public class Shooter : MonoBehaviour
{
    public GameObject projectile;
    public AudioClip shootSFX;
    public float power = 10.0f;

    void Update()
    {
        if (Input.GetButtonDown("Fire1") || Input.GetButtonDown("Jump"))
        {
            if (projectile)
            {
                GameObject clone = Instantiate(projectile, transform.position + transform.forward, transform.rotation);

                // A Rigidbody is added when missing so the force below always has a body to act
                // on.
                if (!clone.GetComponent<Rigidbody>())
                    clone.AddComponent<Rigidbody>();
                // VelocityChange ignores mass, so power 10 gives speed 10 along forward.
                clone.GetComponent<Rigidbody>().AddForce(transform.forward * power, ForceMode.VelocityChange);

                if (shootSFX)
                {
                    // Sound comes from the clone's own AudioSource when it has one, otherwise it
                    // plays once at the spawn point.
                    if (clone.GetComponent<AudioSource>())
                        clone.GetComponent<AudioSource>().PlayOneShot(shootSFX);
                    else
                        AudioSource.PlayClipAtPoint(shootSFX, clone.transform.position);
                }
            }
        }
    }
}
