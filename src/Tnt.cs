/*
 * A timed explosion. ExplosionPlaced waits 2 s, then boom shows the explosion and turns off
 * gravity on its parent's Rigidbody. 1 s later, brakeIt disables this object's box colliders,
 * hides the explosion's parent, shows RazvaljenaResetka and deactivates this object.
 */
using UnityEngine;

public class Tnt : MonoBehaviour
{
    public GameObject Explosion;
    public GameObject Resetka;
    public GameObject RazvaljenaResetka;

    public void ExplosionPlaced()
    {
        // Invoke finds the method by name, so renaming boom or brakeIt silently breaks the chain.
        Invoke("boom", 2);
    }

    public void boom()
    {
        Explosion.SetActive(true);
        Explosion.transform.parent.GetComponent<Rigidbody>().useGravity = false;
        Invoke("brakeIt", 1);
    }
    private void brakeIt()
    {
        BoxCollider[] boxColliders = this.transform.GetComponents<BoxCollider>();
        for (int i = 0; i < boxColliders.Length; i++)
        {
            boxColliders[i].enabled = false;
        }
        Explosion.transform.parent.gameObject.SetActive(false);
        RazvaljenaResetka.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
