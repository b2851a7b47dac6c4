/*
 * Counts collisions from objects whose names contain "Palm", spawning smoke that is removed after
 * 0.28 seconds on each one. Past fifty hits it releases the body to physics, spawns a stone
 * effect, hides itself, destroys itself and final after one second, and starts NavZombie,
 * NavMeshAgent and walk2 on the hitter's root.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PalmAttack : MonoBehaviour {
    int count;
    public Rigidbody rigid;
    public GameObject Rockpatical;
    public GameObject smoki;
    public Animation animateEnemy;
    public GameObject final;
    // Use this for initialization
    void Start () {
        rigid = GetComponent<Rigidbody>();
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.name.Contains("Palm"))
        {
            count++;
            // The 51st palm hit is the first to pass this check, and smoke still spawns on that
            // hit too.
            if (count > 50) {
                rigid.isKinematic = false;
                Destroy(final, 1f);
                GameObject stone = Instantiate(Rockpatical, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z + 4), Quaternion.identity) as GameObject;
                Destroy(stone,1.0f);
              Debug.Log(coll.gameObject.transform.root.gameObject.name);
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                Destroy(gameObject, 1f);
                // The hitter's root object is expected to carry NavZombie, NavMeshAgent and
                // Animation components.
                coll.gameObject.transform.root.gameObject.GetComponent<NavZombie>().enabled = true;
                coll.gameObject.transform.root.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                animateEnemy = coll.gameObject.transform.root.GetComponent<Animation>();
                animateEnemy.Play("walk2");
            }
         
            GameObject smoke = Instantiate(smoki, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z - 4), this.transform.rotation) as GameObject;
            Destroy(smoke, 0.28f);

        }
    }
}
