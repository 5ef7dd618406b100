/*
 * Each test sends Console output to a StringWriter and matches the printed steps against regular
 * expressions. The floor and held buttons are static, so Walk resets both first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StepTests
{
	/// <summary>
	/// One played clip: clip 1 or 2, pitch 0.90 to 1.10, volume 0.50.
	/// </summary>
	const string	Played = @" [12] at pitch (0\.9\d|1\.0\d|1\.10), volume 0\.50\n";

	static StringWriter Walk(float floorHeight, string tag)
	{
		StringWriter	output = new StringWriter();
		Console.SetOut(output);
		Physics.floor = new Transform { tag = tag, position = new Vector3 { y = floorHeight } };
		Input.held = new() { "Vertical" };
		return output;
	}

	[Fact]
	public void MainWalksOnGrassThenWoodThenStands()
	{
		StringWriter	output = Walk(-1, "Terrain");
		Program.Main();
		// Main sets its own floor in place of Walk's. Its 2 seconds of walking must print four or
		// five grass steps, then three to five wood steps, and nothing once Vertical is released.
		Assert.Matches("^Walking on grass:\n(grass" + Played + "){4,5}Walking on wood:\n(wood" + Played + "){3,5}Standing:\n$", output.ToString());
	}

	[Theory]
	[InlineData("concrete", "concrete")]
	[InlineData("metal", "metal")]
	[InlineData("sand", "grass")]
	public void RetaggedFloorPicksTheNextStep(string tag, string surface)
	{
		StringWriter	output = Walk(-1, "Terrain");
		Step	step = Program.Player();
		Program.Run(step, 0.02f);
		Physics.floor.tag = tag;
		Program.Run(step, 1f);
		Assert.Matches("^grass" + Played + surface + " ", output.ToString());
	}

	[Theory]
	[InlineData(-3, "Terrain", true)]
	[InlineData(-1, "sand", true)]
	[InlineData(-1, "Terrain", false)]
	public void NothingPlays(float floorHeight, string tag, bool grounded)
	{
		StringWriter	output = Walk(floorHeight, tag);
		Step	step = Program.Player();
		step.controller.isGrounded = grounded;
		Program.Run(step, 1f);
		Assert.Equal("", output.ToString());
	}
}
