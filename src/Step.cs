/*
 * Plays footstep sounds for a character. Each frame, Update casts a ray 2 units down, records the
 * hit object's tag as a surface name, and starts the WalkSound coroutine when the character is
 * grounded with movement input. WalkSound plays a random clip for that surface, then waits about
 * half a second before clearing the stepping flag, so steps never overlap.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Step : MonoBehaviour
{	//Player Object 
	public CharacterController	controller;
	//Foosts Sounds arrays and others
	public   AudioClip[]	FootStepsGrass;
	public   AudioClip[]	FootStepsConcrete;
	public	 AudioClip[]	FootStepsWood;
	public	 AudioClip[]	FootStepsMetal;
	public	 AudioSource	audioSource;
	float					StepTime;
	bool					stepping;
	/// <summary>
	/// Holds the last surface name seen. It keeps its old value when the hit tag matches none of
	/// the four, and is null until one does, in which case WalkSound plays nothing.
	/// </summary>
	object					material;
	float					StepVolume;

	public virtual void Awake()
	{
		// Overwrites any controller assigned in the inspector.
		this.controller = this.GetComponent<CharacterController>();
	}

	public virtual void Update()
	{
		RaycastHit	hit;
		if (Physics.Raycast(transform.position, Vector3.down, out hit, 2f))
		{
			if (hit.transform.tag == "Terrain")
			{
				this.material = "grass";
			}
			if (hit.transform.tag == "concrete")
			{
				this.material = "concrete";
			}
			if (hit.transform.tag == "wood")
			{
				this.material = "wood";
			}
			if (hit.transform.tag == "metal")
			{
				this.material = "metal";
			}
			if (this.controller.isGrounded && !this.stepping)
			{
				if (Input.GetButton("Vertical") || Input.GetButton("Horizontal"))
				{
					this.StepTime = 0.5f;
					this.StepVolume = 0.5f;
					this.StartCoroutine(this.WalkSound());
				}
			}
		}
	}

	public virtual IEnumerator WalkSound()
	{
		// With StepTime 0.5, this jitter makes each step interval fall between 0.44 and 0.56
		// seconds.
		float	randomTime = UnityEngine.Random.Range(-0.06f, 0.06f);
		this.stepping = true;
		this.audioSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
		this.audioSource.volume = this.StepVolume;
		if (Equals(this.material, "grass"))
		{
			// Integer Random.Range excludes its maximum, so the index runs from 0 to Length - 1.
			this.audioSource.PlayOneShot(this.FootStepsGrass[UnityEngine.Random.Range(0, this.FootStepsGrass.Length)]);
			yield return new WaitForSeconds(this.StepTime + randomTime);
		}
		if (Equals(this.material, "concrete"))
		{
			this.audioSource.PlayOneShot(this.FootStepsConcrete[UnityEngine.Random.Range(0, this.FootStepsConcrete.Length)]);
			yield return new WaitForSeconds(this.StepTime + randomTime);
		}
		if (Equals(this.material, "wood"))
		{
			this.audioSource.PlayOneShot(this.FootStepsWood[UnityEngine.Random.Range(0, this.FootStepsWood.Length)]);
			yield return new WaitForSeconds(this.StepTime + randomTime);
		}
		if (Equals(this.material, "metal"))
		{
			this.audioSource.PlayOneShot(this.FootStepsMetal[UnityEngine.Random.Range(0, this.FootStepsMetal.Length)]);
			yield return new WaitForSeconds(this.StepTime + randomTime);
		}
		this.stepping = false;
	}
}
