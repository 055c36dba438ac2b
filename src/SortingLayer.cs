/*
 * In Awake, optionally sets the Renderer's sortingOrder to layer, and optionally destroys this
 * object after timeLife seconds.
 */
using System;
using UnityEngine;

public class SortingLayer : MonoBehaviour
{
	public bool IsSortLayer;

	public bool IsDestroy;

	public int layer;

	public float timeLife;

	private void Awake()
	{
		if (this.IsSortLayer)
		{
			base.GetComponent<Renderer>().sortingOrder = this.layer;
		}
		if (this.IsDestroy)
		{
			base.Invoke("Kill", this.timeLife);
		}
	}

	private void Kill()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
