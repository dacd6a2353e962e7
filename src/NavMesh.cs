/*
 * Each frame steers the agent toward target, playing Fire_standing within 8 units of remaining
 * path and Walking otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class NavMesh : MonoBehaviour
{
	public GameObject target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		NavMeshAgent agent = gameObject.GetComponent<NavMeshAgent>();
		agent.SetDestination(target.transform.position);
		if (agent.remainingDistance <= 8f)
		{
			animation.Play("Fire_standing");
		}
		else
		{
			animation.Play("Walking");
		}
	}
}
