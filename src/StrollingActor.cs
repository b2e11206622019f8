using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace Base
{
	public class StrollingActor : MonoBehaviour
	{
		[SerializeField] private Transform PointsParent;
		[SerializeField] private Animator AnimatorController;

		[SerializeField] private bool female;

		private List<Transform> Points = new List<Transform>();
		private NavMeshAgent NavMeshAgent;

		private int DestinationIndex;
		private void Start()
		{
			NavMeshAgent = GetComponent<NavMeshAgent>();
			if (female)
			{
				AnimatorController.SetFloat("MovementType", 1);
				AnimatorController.SetFloat("Speed", 1);
			}
			else
			{
				AnimatorController.SetFloat("Speed", 0.5f);
			}
			AnimatorController.SetFloat("MovementSpeed", 1);

			foreach (Transform t in PointsParent)
				Points.Add(t);

			// With braking off the agent keeps its speed near each waypoint and turns toward the
			// next one smoothly.
			NavMeshAgent.autoBraking = false;

			// The first target is random, and each later one is picked at random too, so the same
			// point can come up twice in a row.
			DestinationIndex = Random.Range(0, Points.Count);
			GotoNextPoint();
		}

		private void Update()
		{
			// pathPending is checked first because remainingDistance is not valid until the path
			// has been computed.
			if (!NavMeshAgent.pathPending && NavMeshAgent.remainingDistance < .5f)
			{
				GotoNextPoint();
			}
		}

		private void GotoNextPoint()
		{
			// Returns if no points have been set up
			if (Points.Count == 0)
				return;

			// Set the agent to go to the currently selected destination.
			NavMeshAgent.destination = Points[DestinationIndex].position;

			// Pick a random point as the next destination.
			DestinationIndex = Random.Range(0, Points.Count);
		}
	}

}
