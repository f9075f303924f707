/*
 * Walks through the make-up scene. Five category buttons each open a grid, and picking an item
 * closes it. The eye, cheek and lipstick steps fade their layers in after a tap on their off
 * button. The test wires every button and grid, hides the grids, fills the sprite arrays with
 * three blank sprites, makes the shade layers transparent, and uses hair style 2 to check which
 * hair is shown. After all the steps a tap elsewhere brings up next, which opens LoadingScene with
 * number 12.
 */
using UnityEngine;
using Xunit;

public class MakeUpTests
{
	static Sprite[] Sprites(int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = new Sprite();
		}
		return sprites;
	}

	/// <summary>
	/// Deactivates the named grid and returns it so it can be assigned straight to the scene field.
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject grid = GameObject.Find(name);
		grid.SetActive(false);
		return grid;
	}

	static void Transparent(params string[] names)
	{
		foreach (string name in names)
		{
			// Alpha 0 lets the later checks see a fade reach full opacity.
			GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		}
	}

	[Fact]
	public void FiveStepsOneGridAtATimeThenNextOpensConversation()
	{
		Host.Open("MakeUpScene");
		Host.RunLoadingScene();
		HairSelectionScene.hairSelection = 2;
		MakeUpScene scene = Host.Script<MakeUpScene>("MakeUpScene");
		scene.btnDress = Host.Place("btnDress", -2.5f, 3f);
		scene.btnEyeShade = Host.Place("btnEyeShade", -2.5f, 1.5f);
		scene.btnCheekShade = Host.Place("btnCheekShade", -2.5f, 0f);
		scene.btnLipstic = Host.Place("btnLipstic", -2.5f, -1.5f);
		scene.btnNecklace = Host.Place("btnNecklace", -2.5f, -3f);
		scene.eyeButtonOff = Host.Place("eyeButtonOff", 2.5f, 3f);
		scene.cheekButtonOff = Host.Place("cheekButtonOff", 2.5f, 1.5f);
		scene.lipsticButtonOff = Host.Place("lipsticButtonOff", 2.5f, 0f);
		scene.eyeButtonOn = GameObject.Find("eyeButtonOn");
		scene.cheekButtonOn = GameObject.Find("cheekButtonOn");
		scene.lipsticButtonOn = GameObject.Find("lipsticButtonOn");
		scene.btnNext = Host.Place("btnNext", 0f, -4.3f);
		scene.btnNext.GetComponent<SpriteRenderer>().enabled = false;
		foreach (GameObject off in new[] { scene.eyeButtonOff, scene.cheekButtonOff, scene.lipsticButtonOff })
		{
			off.GetComponent<Animator>().enabled = false;
		}
		scene.dressGrid = Hidden("dressGrid");
		scene.eyeShadeGrid = Hidden("eyeShadeGrid");
		scene.cheekShadeGrid = Hidden("cheekShadeGrid");
		scene.lipsticGrid = Hidden("lipsticGrid");
		scene.necklaceGrid = Hidden("necklaceGrid");
		// The chained assignments give the five item arrays one shared three-sprite array and the
		// four shade arrays another, so index 1 or 2 is valid in each of them.
		scene.arrDress = scene.arrBrush = scene.arrCheekBrush = scene.arrLipstic = scene.arrNecklace = Sprites(3);
		scene.arrEyeShades = scene.arrEyeShades2 = scene.arrCheekShades = scene.arrCheekShades2 = Sprites(3);
		scene.arrLips = Sprites(3);
		Transparent("eyeShade", "eyeShade2", "cheek-shade", "cheek-shade2");
		Player.RunFrame();
		Assert.True(Host.Shows("hair2"));
		Assert.False(Host.Shows("hair1") || Host.Shows("hair3"));

		// The eye shade grid opens, but a dress tap while it is open leaves the dress grid closed.
		Player.Tap(scene.btnEyeShade.transform.position);
		Assert.True(scene.eyeShadeGrid.activeSelf);
		Player.Tap(scene.btnDress.transform.position);
		Assert.False(scene.dressGrid.activeSelf);
		scene.showEyeShade(1);
		Assert.False(scene.eyeShadeGrid.activeSelf);
		// The first eye fade brings eyeShade to alpha 1 within 8.5 seconds and the second does the
		// same for eyeShade2; stop stays true for less than 0.6 seconds after that.
		Player.Tap(scene.eyeButtonOff.transform.position);
		Player.Run(8.5f);
		Assert.Equal(1f, GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().color.a, 2);
		Player.Tap(scene.btnDress.transform.position);
		Assert.False(scene.dressGrid.activeSelf);
		Player.Tap(scene.eyeButtonOff.transform.position);
		Player.Run(8.5f);
		Assert.Equal(1f, GameObject.Find("eyeShade2").GetComponent<SpriteRenderer>().color.a, 2);
		Assert.True(scene.stop);
		Player.Run(0.6f);
		Assert.False(scene.stop);

		// The cheek step also takes two fades, and the second is given 9.1 seconds to finish on
		// cheek-shade2.
		Player.Tap(scene.btnCheekShade.transform.position);
		scene.showCheeksShade(0);
		Player.Tap(scene.cheekButtonOff.transform.position);
		Player.Run(8.5f);
		Player.Tap(scene.cheekButtonOff.transform.position);
		Player.Run(9.1f);
		Assert.Equal(1f, GameObject.Find("cheek-shade2").GetComponent<SpriteRenderer>().color.a, 2);

		Player.Tap(scene.btnLipstic.transform.position);
		scene.showLipstic(2);
		// Picking lipstick 2 sets the lips sprite to arrLips[2] at once, and its fade to alpha 1
		// finishes within 9.1 seconds.
		Player.Tap(scene.lipsticButtonOff.transform.position);
		Assert.Same(scene.arrLips[2], GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite);
		Player.Run(9.1f);
		Assert.Equal(1f, GameObject.Find("lips").GetComponent<SpriteRenderer>().color.a, 2);

		Player.Tap(scene.btnDress.transform.position);
		scene.showDress(1);
		Assert.Same(scene.arrDress[1], GameObject.Find("dress").GetComponent<SpriteRenderer>().sprite);
		// Next is still hidden after the dress; it shows once a necklace is chosen and the tap at
		// (0, 4) has landed.
		Assert.False(Host.Shows("btnNext"));
		Player.Tap(scene.btnNecklace.transform.position);
		scene.showNecklace(0);
		Player.Tap(new Vector3(0f, 4f, 0f));
		Assert.True(Host.Shows("btnNext"));

		Player.Tap(scene.btnNext.transform.position);
		Player.Run(1.6f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Assert.Equal(12, LoadingScene.SceneNumber);
	}
}
