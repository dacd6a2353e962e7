using System;
using UnityEngine;

[Serializable]
public class EnemyPatrol : MonoBehaviour
{
	public Transform currentTarget;

	public Transform[] targets;

	private NavMeshAgent navigation;

	private int i;

	public bool loop;

	public EnemyPatrol()
	{
		loop = true;
	}

	public virtual void Start()
	{
		navigation = gameObject.GetComponent<NavMeshAgent>();
		navigation.SetDestination(targets[i].transform.position);
	}

	public virtual void Update()
	{
		// Once i passes the last target, patrol stops unless loop is set, which resets the index
		// to the first target.
		if (i < targets.Length)
		{
			patrol();
		}
		else if (loop)
		{
			i = 0;
		}
	}

	public virtual void patrol()
	{
		float distance = Vector3.Distance(targets[i].position, transform.position);
		currentTarget = targets[i];
		navigation.SetDestination(targets[i].transform.position);
		// Within 6 units the index moves on; past the last target Update loops or stays there.
		if (distance < 6f)
		{
			i++;
		}
	}
}
