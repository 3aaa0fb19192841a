/*
 * Caps its particle system at 100 particles on each enable and deactivates its own object three
 * seconds later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class ZvezdiceEfekti : MonoBehaviour 
{

    bool smanji;

    void OnEnable()
    {
        this.GetComponent<ParticleSystem>().maxParticles = 100;
        StartCoroutine("SmanjiPartikle");

    }

    void OnDisable()
    {
        smanji = false;
    }

    IEnumerator SmanjiPartikle()
    {
        yield return new WaitForSeconds(3);
        this.gameObject.SetActive(false);
    }

}
