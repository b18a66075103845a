/*
 * Spawns an effect prefab where the ball touches a tagged object, with the prefab chosen by the
 * tag of the object hit. "Side" hits also play a sound. "Hole" hits play a sound and spawn their
 * effect only while GolfGamePlayManager's AllowHoleSoundPlay is true. That flag is then cleared,
 * so each shot gets one hole effect.
 */
using UnityEngine;

public class BallVFX : MonoBehaviour
{
    int HitCounter;

    public GameObject GroundPrefab;
    public GameObject SidePrefab;
    public GameObject DrivePrefab;
    public GameObject HolePrefab;
    public GameObject FlagPrefab;

    public GameObject HappyEmoj;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Side")
        {
            AudioManagerGolf.MyVars.Ball1_Play();
            print("MY DRIVE side");
            // Only the first contact point is used, even when the collision reports several.
            ContactPoint contact = collision.contacts[0];
            // Turns the prefab's up axis onto the surface normal, so a wall with normal (1,0,0)
            // tips the effect 90 degrees to stand out of the wall.
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(SidePrefab, position, rotation);
        }
        else if (collision.gameObject.tag == "Drive")
        {
            print("MY DRIVE STRIKE");
            ContactPoint contact = collision.contacts[0];
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(DrivePrefab, position, rotation);
        }
        else if (collision.gameObject.tag == "Flag")
        {
            print("MY DRIVE flag");
            ContactPoint contact = collision.contacts[0];
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(FlagPrefab, position, rotation);


        }
        else if (collision.gameObject.tag == "Hole")
        {


            if (FindObjectOfType<GolfGamePlayManager>().AllowHoleSoundPlay == true)
            {
                print("Sound Play Once");

                AudioManagerGolf.MyVars.Ball_In_Play();
                ContactPoint contact = collision.contacts[0];
                // The hole effect aligns its forward axis with the normal instead of its up axis.
                Quaternion rotation = Quaternion.FromToRotation(Vector3.forward, contact.normal);
                Vector3 position = contact.point;
                Instantiate(HolePrefab, position, rotation);
                // Cleared so further contacts with the hole while the ball settles do not replay
                // the sound or effect.
                FindObjectOfType<GolfGamePlayManager>().AllowHoleSoundPlay = false;

            }
         
        }

    }

}
