/*
 * Destroys its GameObject destroyTime seconds after Start: five seconds unless the inspector sets
 * another value.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime;

	public destroyThisTimed()
	{
		this.destroyTime = 5.0F;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject, this.destroyTime);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
