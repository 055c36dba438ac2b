/*
 * Freezes this object's Animator when it starts, then after `delay` seconds lets it play at
 * `speed`.
 */
using UnityEngine;

public class AnimationSetValue : MonoBehaviour
{
	private Animator ani;

	public float speed = 1f;

	public float delay = 1f;

	public AudioClip sound;

	public void Start()
	{
		this.ani = base.GetComponent<Animator>();
		this.ani.speed = 0f;
		base.Invoke("Go", this.delay);
	}

	public void Go()
	{
		this.ani.speed = this.speed;
	}
}
