/*
 * A node in a chain of waypoints linked through next. The node flagged isStart stores itself in
 * the static start during Awake. CalculateTargetPosition returns this point until the query
 * position is within 6 units, then returns next's position. In the editor each node draws an icon
 * and, when selected, a green line to next.
 */
using System;
using UnityEngine;

[Serializable]
public class WayPoint : MonoBehaviour
{
	[NonSerialized]
	public static WayPoint start;

	public WayPoint next;

	public bool isStart;

	public virtual Vector3 CalculateTargetPosition(Vector3 position)
	{
		if (Vector3.Distance(transform.position, position) < 6f)
		{
			return next.transform.position;
		}
		else
		{
			return transform.position;
		}
	}

	public virtual Quaternion CalculateTargetRotation(Vector3 position)
	{
		return transform.rotation;
	}

	public virtual Quaternion CalculateTargetRotation2(Vector3 position)
	{
		return next.transform.rotation;
	}

	public virtual void Awake()
	{
		if (isStart)
		{
			start = this;
		}
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "Waypoint.tif");
	}

	public virtual void OnDrawGizmosSelected()
	{
		if (next)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, next.transform.position);
		}
	}

	public virtual Vector3 CalculatePosition(Vector3 position)
	{
		return next.transform.position;
	}

	public virtual float CalPosition()
	{
		return transform.position.z;
	}
}
