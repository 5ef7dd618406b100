/*
 * Builds a walking player from the engine stubs, with two named clips per surface. It then drives
 * the player in fixed 0.02-second frames, each calling Update and then Pass so that waiting
 * coroutines advance by one frame. Main holds Vertical on a Terrain-tagged floor one unit below,
 * retags the floor to wood, then releases the button.
 */
using System;
using UnityEngine;

// Does the engine's part.
public static class Program
{
	public static Step Player()
	{
		Step	step = new Step { gameObject = new GameObject() };
		step.Awake();
		step.controller.isGrounded = true;
		step.audioSource = new AudioSource();
		step.FootStepsGrass = Clips("grass");
		step.FootStepsConcrete = Clips("concrete");
		step.FootStepsWood = Clips("wood");
		step.FootStepsMetal = Clips("metal");
		return step;
	}

	static AudioClip[] Clips(string surface)
	{
		return new[] { new AudioClip { name = surface + " 1" }, new AudioClip { name = surface + " 2" } };
	}

	public static void Run(Step step, float seconds)
	{
		// The frame count is rounded, so 2 seconds gives 100 frames and 1 second gives 50.
		for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
		{
			step.Update();
			step.Pass(0.02f);
		}
	}

	public static void Main()
	{
		Step	step = Player();
		Physics.floor = new Transform { tag = "Terrain", position = new Vector3 { y = -1 } };
		Input.held.Add("Vertical");
		Console.WriteLine("Walking on grass:");
		Run(step, 2f);
		Console.WriteLine("Walking on wood:");
		Physics.floor.tag = "wood";
		Run(step, 2f);
		Console.WriteLine("Standing:");
		Input.held.Remove("Vertical");
		Run(step, 1f);
	}
}
