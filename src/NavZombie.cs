/*
 * Moves a NavMeshAgent around the points in a loop, setting the next point once within 0.5 units.
 */
using UnityEngine;

public class NavZombie : MonoBehaviour {

	public Transform[] points;
	private int destPoint = 0;
	private NavMeshAgent agent;

    void goToNextPoint() {

	if (points.Length == 0)
		return;
	
	agent.destination = points[destPoint].position;
	
	// With three points, destPoint goes 0, 1, 2, 0.
	destPoint = (destPoint + 1) % points.Length;
}

    void Start () {
	agent = GetComponent<NavMeshAgent>();
	// Without braking, the agent keeps its speed through each point.
	agent.autoBraking = false;
	
	goToNextPoint();
}

    void Update () {
	if(agent.enabled){
		if (!agent.pathPending && agent.remainingDistance < 0.5)
			goToNextPoint();
	}
}
}
