using UnityEngine;
using UnityEngine.AI;

public partial class RandomMovement : MonoBehaviour
{
    public float range;
    public Transform centrePoint;
    private NavMeshAgent agent;

    private void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    private void Update()
    {
        // remainingDistance is zero before any path exists, so the first frame also picks a
        // destination.
        if (agent.remainingDistance <= agent.stoppingDistance) //done with path
        {
            Vector3 point;
            // A failed sample leaves the current destination alone and retries on the next frame.
            if (RandomPoint(centrePoint.position, range, out point)) //pass in our centre point and radius of area
            {
                Debug.DrawRay(point, Vector3.up, Color.blue, 1.0f); //so you can see with gizmos
                agent.SetDestination(point);
            }
        }
    }

    private bool RandomPoint(Vector3 center, float range, out Vector3 result)
    {
        // The sphere offset can land above or below the mesh; sampling snaps it back onto the
        // navmesh.
        Vector3 randomPoint = center + Random.insideUnitSphere * range; //random point in a sphere 
        NavMeshHit hit;
        // Points more than 1 unit from any navmesh surface are rejected rather than moved further.
        if (NavMesh.SamplePosition(randomPoint, out hit, 1.0f, NavMesh.AllAreas)) //documentation: https://docs.unity3d.com/ScriptReference/AI.NavMesh.SamplePosition.html
        {
            //the 1.0f is the max distance from the random point to a point on the navmesh
            result = hit.position;
            return true;
        }
        else
        {
            result = Vector3.zero;
            return false;
        }
    }
}
