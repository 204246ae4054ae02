/*
 * Cycles a spike trap through off, mid and on stages on a FixedUpdate timer, showing one child
 * object per stage and enabling the box collider only while on, when OnTriggerEnter destroys a
 * Player-tagged object.
 */
using UnityEngine;

/// <summary>
/// Creates a trap that switches between 3 stages
/// </summary>
public class SpikeTrap : MonoBehaviour
{
    private float cooldown;
    private GameObject off, mid, on;
    private BoxCollider col;

    /// <summary>
    /// With these values the trap is off below 3 seconds, mid from 3 to 4, on above 4 and below 5,
    /// then resets to 0 at 5.
    /// </summary>
    private float midCooldown = 3f, maxCooldown = 4f, reset = 5f;

    private void Start()
    {
        col = GetComponent<BoxCollider>();
        off = transform.Find("SpikeOff").gameObject;
        mid = transform.Find("SpikeMid").gameObject;
        on = transform.Find("SpikeOn").gameObject;
    }

    private void FixedUpdate()
    {
        cooldown += Time.fixedDeltaTime;
        // Hiding all three first means each branch only has to show its own stage object.
        HideObjects();
        if (cooldown < midCooldown)
        {
            col.enabled = false;
            off.SetActive(true);
        }
        else if (cooldown >= midCooldown && cooldown <= maxCooldown)
        {
            col.enabled = false;
            mid.SetActive(true);
        }
        else if (cooldown > maxCooldown && cooldown < reset)
        {
            col.enabled = true;
            on.SetActive(true);
        }
        else
        {
            cooldown = 0;
            col.enabled = false;
            off.SetActive(true);
        }
    }

    //Sets all spike objects to inactive
    private void HideObjects()
    {
        off.SetActive(false);
        mid.SetActive(false);
        on.SetActive(false);
    }

    //Pop the player if walking into the trap
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player") Destroy(other.gameObject);
    }
}
