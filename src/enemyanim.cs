using UnityEngine;

public class enemyanim : MonoBehaviour {
    public Animation animateEnemy;
    public static bool getIntelligent;
    public GameObject hero;
    // Use this for initialization
    void Start () {
        hero = GameObject.Find("Player");
        animateEnemy = gameObject.GetComponent<Animation>();
        // Needs an Animation component here that holds a clip named WalkForward.
        animateEnemy.Play("WalkForward");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
