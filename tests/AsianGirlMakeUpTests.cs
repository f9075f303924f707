/*
 * Drives the make-up scene through the shared host: it opens the scene, fills the script's fields
 * with placed or found objects and blank sprites, then taps buttons and calls the script's
 * handlers directly. The assertions expect only one grid open at a time and a lipstick tap ignored
 * until a second has passed after the eye shade goes on. They also check that the chosen eye
 * shade, lip sprite and decoration end up shown.
 */
using UnityEngine;
using Xunit;

public class AsianGirlMakeUpTests
{
	[Fact]
	public void OnePanelAtATimeAndTheArmsDabTheMakeupOn()
	{
		Host.Open("AsianGirlMakeUpScene");
		AsianGirlMakeUpScene scene = Host.Script<AsianGirlMakeUpScene>("AsianGirlMakeUpScene");
		scene.btnEyeShade = Host.Place("btnEyeShade", -2.5f, 1.5f);
		scene.btnLipstic = Host.Place("btnLipstic", -2.5f, 0f);
		scene.btnNecklace = Host.Place("btnNecklace", -2.5f, -1.5f);
		scene.eyeButtonOff = Host.Place("eyeButtonOff", 2.5f, 3f);
		scene.lipsticButtonOff = Host.Place("lipsticButtonOff", 2.5f, 1.5f);
		scene.eyeButtonOn = GameObject.Find("eyeButtonOn");
		scene.lipsticButtonOn = GameObject.Find("lipsticButtonOn");
		scene.eyeButtonOff.GetComponent<Animator>().enabled = false;
		scene.lipsticButtonOff.GetComponent<Animator>().enabled = false;
		scene.eyeShadeGrid = GameObject.Find("eyeShadeGrid");
		scene.lipsticGrid = GameObject.Find("lipsticGrid");
		scene.necklaceGrid = GameObject.Find("necklaceGrid");
		// Each entry is a distinct object, so the Assert.Same checks below can tell which array
		// entry the scene picked.
		scene.arrBrush = new[] { new Sprite(), new Sprite() };
		scene.arrEyeShades = new[] { new Sprite(), new Sprite() };
		scene.arrLipstic = new[] { new Sprite(), new Sprite(), new Sprite() };
		scene.arrLips = new[] { new Sprite(), new Sprite(), new Sprite() };
		scene.arrDecoration = new[] { GameObject.Find("crown") };
		// The crown and the eye shade start hidden, so seeing them later can only come from the
		// scene's own calls.
		scene.arrDecoration[0].SetActive(false);
		GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().enabled = false;
		Player.RunFrame();

		Player.Tap(scene.btnEyeShade.transform.position);
		Assert.True(scene.eyeShadeGrid.activeSelf);
		Assert.False(scene.lipsticGrid.activeSelf);
		// While the eye shade grid is open, a lipstick tap leaves the lipstick grid closed.
		Player.Tap(scene.btnLipstic.transform.position);
		Assert.False(scene.lipsticGrid.activeSelf);

		// Choosing shade 1 closes the eye grid and puts arrEyeShades[1] on the eyeShade renderer
		// at once.
		scene.showCheeksShade(1);
		Assert.False(scene.eyeShadeGrid.activeSelf);
		Assert.Same(scene.arrEyeShades[1], GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().sprite);
		Player.Run(1f);
		Player.Tap(scene.eyeButtonOff.transform.position);
		// Run(2.6f) is 156 frames at 60 a second, the time allowed for the shade to show after the
		// off button is tapped.
		Player.Run(2.6f);
		Assert.True(Host.Shows("eyeShade"));
		// Straight after the shade goes on, the lipstick button still does nothing; after one more
		// second the same tap opens its grid.
		Player.Tap(scene.btnLipstic.transform.position);
		Assert.False(scene.lipsticGrid.activeSelf);

		Player.Run(1f);
		Player.Tap(scene.btnLipstic.transform.position);
		Assert.True(scene.lipsticGrid.activeSelf);
		scene.showLipstic(2);
		Player.Run(1f);
		Player.Tap(scene.lipsticButtonOff.transform.position);
		Player.Run(2.6f);
		Assert.True(Host.Shows("lips"));
		// The lips get arrLips[2], not the arrLipstic entry that index 2 picked in the grid.
		Assert.Same(scene.arrLips[2], GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite);

		scene.showDecoration(0);
		Assert.True(scene.arrDecoration[0].activeSelf);
	}
}
