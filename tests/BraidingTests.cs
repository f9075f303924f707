/*
 * Taps the braiding scene's off button through the twelve sections hair_3 to hair_14, one section
 * a pass, then follows the next button into the hair colour scene. The next button is a tk2dButton
 * added disabled and aimed at the scene's goToNextScene, so it works only once the scene enables
 * it.
 */
using UnityEngine;
using Xunit;

public class BraidingTests
{
	[Fact]
	public void EachTapBraidsOneSectionThenNextOpensHairColour()
	{
		Host.Open("HairStyleScene1");
		HairStyleScene1 scene = Host.Script<HairStyleScene1>("Scene_1");
		scene.btnOff = Host.Place("btnOff", 0f, -4f);
		scene.btnNext = Host.Place("btnNext", 2.5f, -4f);
		scene.btnNext.GetComponent<SpriteRenderer>().enabled = false;
		tk2dButton next = scene.btnNext.AddComponent<tk2dButton>();
		next.targetObject = scene.gameObject;
		next.messageName = "goToNextScene";
		next.enabled = false;
		for (int i = 3; i <= 14; i++)
		{
			GameObject.Find("hair_" + i).GetComponent<SpriteRenderer>().enabled = false;
		}
		Player.RunFrame();

		// Each pass expects section i within 2 s of the first tap, the next section still hidden 6
		// s after the second tap, and btnNext shown only after section 14.
		for (int i = 3; i <= 14; i++)
		{
			Player.Tap(scene.btnOff.transform.position);
			Assert.False(Host.Shows("btnOff"));
			Player.Run(2f);
			Assert.True(Host.Shows("hair_" + i), "hair_" + i);
			Player.Tap(scene.btnOff.transform.position);
			Player.Run(6f);
			Assert.False(i < 14 && Host.Shows("hair_" + (i + 1)), "hair_" + (i + 1));
			Assert.Equal(i == 14, Host.Shows("btnNext"));
		}
		Assert.True(next.enabled);
		Assert.Equal(12, scene.countMoves);

		// Run(1.4f) is 84 frames with nothing loaded; 12 more frames reach the colour scene, so
		// the load falls between about 1.4 and 1.6 s after the tap.
		Player.Tap(scene.btnNext.transform.position);
		Player.Run(1.4f);
		Assert.Empty(Player.LoadedScenes);
		Player.Run(0.2f);
		Assert.Equal("HairColorScene1", Host.ActiveScene);
	}
}
