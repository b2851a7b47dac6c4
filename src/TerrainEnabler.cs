using UnityEngine;

public class TerrainEnabler : MonoBehaviour
{
    public GameObject terrain;
    // Use this for initialization
    void Start ()
    {
        // terrain must be assigned in the Inspector; it is switched on once.
        terrain.SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
