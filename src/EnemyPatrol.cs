using System;
using UnityEngine;

[Serializable]
public class EnemyPatrol : MonoBehaviour
{
	public Transform currentTarget;

	public Transform[] targets;

	private NavMeshAgent navigation;

	private int targetIndex;

	public bool loop;

	public EnemyPatrol()
	{
		loop = true;
	}

	public virtual void Start()
	{
		navigation = gameObject.GetComponent<NavMeshAgent>();
		navigation.SetDestination(targets[targetIndex].transform.position);
	}

	public virtual void Update()
	{
		// Once the index passes the last target, patrol stops unless loop is set, which resets it
		// to the first target.
		if (targetIndex < targets.Length)
		{
			patrol();
		}
		else if (loop)
		{
			targetIndex = 0;
		}
	}

	public virtual void patrol()
	{
		float distance = Vector3.Distance(targets[targetIndex].position, transform.position);
		currentTarget = targets[targetIndex];
		navigation.SetDestination(targets[targetIndex].transform.position);
		// Within 6 units the index moves on; past the last target Update loops or stays there.
		if (distance < 6f)
		{
			targetIndex++;
		}
	}
}
