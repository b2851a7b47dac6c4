using UnityEngine;

public class en : MonoBehaviour {
    public GameObject hero;
    public Animation anim;
    // Use this for initialization
    void Start () {
        hero = GameObject.Find("Player");
        anim = gameObject.GetComponent<Animation>();
        anim.Play("WalkForward");
        
	}
	
	// Update is called once per frame
	void Update () {
        // Find gives null when no object is named Player, and this line then throws.
        transform.LookAt(hero.transform.position);
    }
}
