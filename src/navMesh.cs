using UnityEngine;
public class navMesh : MonoBehaviour {
    public Transform[] points;
    private int destPoint = 0;
    private NavMeshAgent agent;

    void goToNextPoint()
    {
        if (points.Length == 0)
            return;
        agent.destination = points[destPoint].position;

        // Wraps the index so the patrol loops; with three points: 0, 1, 2, 0.
        destPoint = (destPoint + 1) % points.Length;
    }
    // Use this for initialization
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // Without braking, the agent keeps its speed through each waypoint.
        agent.autoBraking = false;

        goToNextPoint();

    }
    void Update()
    {
        // Picks the next point once within half a unit, only while the agent is enabled and its path
        // is worked out.
        if ( agent.enabled && !agent.pathPending && agent.remainingDistance < 0.5 )
        {
            goToNextPoint();
        }
    }
}
