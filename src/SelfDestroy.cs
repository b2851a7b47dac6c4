using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelfDestroy : MonoBehaviour
{
    // Use this for initialization
    void Start()

    {
        StartCoroutine(Deactivate());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Deactivates instead of destroying after three seconds; reactivating does not restart the
    /// timer.
    /// </summary>
    private IEnumerator Deactivate()
    {
        yield return new WaitForSeconds(3);
        this.gameObject.SetActive(false);
    }
}
