/*
 * Spawns a copy of ZObject at this position every 2.75 unscaled seconds until deactivated; each
 * new loop bumps a shared counter so that older loops stop.
 */
using System.Collections;
using UnityEngine;

public class ZZZSpawner : MonoBehaviour
{
    public GameObject ZObject;
    bool Spawn = true;
    int Loop;

    private void OnEnable()
    {
        StartCoroutine(SpawnZ());
    }

    public void ActivateSpawner()
    {
        if (!Spawn)
        {
            StartCoroutine(SpawnZ());
        }
    }

    public void DeActivateSpawner()
    {
        Spawn = false;
    }

    public IEnumerator SpawnZ()
    {
        Spawn = true;
        // An older loop that is still waiting when Spawn is set back to true sees a changed
        // counter and exits, so spawns never double up.
        int loop = ++Loop;
        while (Spawn && loop == Loop)
        {
            yield return new WaitForSecondsRealtime(2.75f);
            Instantiate(ZObject, transform.position, Quaternion.identity);
        }
        yield return null;
    }
}
