/*
 * Tests the two spa scenes, where the tools must be used in order and each one unlocks the
 * Animator on the next tool's button. Use presses a tool button, moves the pointer to a spot and
 * holds it there for a number of frames, so progress depends on frame count. Refused checks that a
 * press on a locked button picks nothing. The first test covers shampoo, shower, towel and dryer.
 * The second covers soap, shower, towel and steamer and ends in LoadingScene with a number chosen
 * by hair style.
 */
using UnityEngine;
using Xunit;

public class SpaTests
{
	/// <summary>
	/// Holds the tool picked at its button over a spot for some frames, then lets go.
	/// </summary>
	static void Use(GameObject button, Vector3 over, int frames)
	{
		Player.PointAt(button.transform.position);
		Player.Press();
		Player.RunFrame();
		Player.PointAt(over);
		// Callers choose frame counts that land just short of or just past a threshold, as with
		// the dryer at 90 frames and then 20 more.
		for (int i = 0; i < frames; i++)
		{
			Player.RunFrame();
		}
		Player.Release();
		Player.RunFrame();
	}

	static float Alpha(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;
	}

	static void Transparent(string name)
	{
		GameObject.Find(name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
	}

	static void Locked(params GameObject[] buttons)
	{
		foreach (GameObject button in buttons)
		{
			// A disabled Animator marks the button as locked, and the tests read it back to see
			// which tool has been unlocked.
			button.GetComponent<Animator>().enabled = false;
		}
	}

	/// <summary>
	/// A press on a locked tool's button picks nothing: the button stays and its tool stays hidden.
	/// </summary>
	static void Refused(GameObject button, string tool)
	{
		// Hidden first, so a refused press can be told apart from one that shows the tool.
		GameObject.Find(tool).GetComponent<SpriteRenderer>().enabled = false;
		Player.PointAt(button.transform.position);
		Player.Press();
		Player.RunFrame();
		Assert.False(Host.Shows(tool));
		Assert.True(button.GetComponent<SpriteRenderer>().enabled);
		Player.Release();
		Player.RunFrame();
	}

	[Fact]
	public void ShampooShowerTowelAndDryerInOrderThenNext()
	{
		Host.Open("SpaScene1");
		SpaScene1 spa = Host.Script<SpaScene1>("SpaScene1");
		spa.btnShampoo = Host.Place("btnShampoo", -2.5f, -4f);
		spa.btnShower = Host.Place("btnShower", -1.25f, -4f);
		spa.btnTowel = Host.Place("btnTowel", 0f, -4f);
		spa.btnDryer = Host.Place("btnDryer", 1.25f, -4f);
		spa.btnNext = Host.Place("btnNext", 2.5f, -4f);
		spa.btnNext.GetComponent<SpriteRenderer>().enabled = false;
		Locked(spa.btnShower, spa.btnTowel, spa.btnDryer);
		Host.Place("shampo", -2.5f, -4f);
		// Places 112 shampoo layers in a 14 by 8 grid, 0.1 apart, starting at (-0.65, 0.65). Layer
		// i+1 sits in column i % 14 and row i / 14; layer 15, for example, is at (-0.65, 0.75).
		for (int i = 0; i < 112; i++)
		{
			Host.Place("shampo-layer" + (i + 1), -0.65f + i % 14 * 0.1f, 0.65f + i / 14 * 0.1f).GetComponent<SpriteRenderer>().enabled = false;
		}
		Host.Place("water-drops", 0f, 1f);
		Transparent("water-drops");
		Host.Place("rectForDryer", 0f, 2.5f);
		Player.RunFrame();

		Refused(spa.btnShower, "shower");
		Assert.False(Host.Shows("shampo-layer1"));

		// Five frames at (-0.5, 1) leave the drop count at 56, half of 112, and show layer 1 but
		// not layer 14. The shampoo goes back to its button, and shampooUsed stays false until the
		// other half is covered.
		Use(spa.btnShampoo, new Vector3(-0.5f, 1f, 0f), 5);
		Assert.Equal(56, GameManager.Instance.i_shampoDrop);
		Assert.True(Host.Shows("shampo-layer1") && !Host.Shows("shampo-layer14"));
		Assert.True(GameObject.Find("shampo").transform.position == new Vector3(-2.5f, -4f, 0f));
		Assert.True(spa.btnShampoo.GetComponent<Animator>().enabled);
		Assert.False(SpaScene1.shampooUsed);

		// Covering the right side brings the count to 112, sets shampooUsed and unlocks the
		// shower.
		Use(spa.btnShampoo, new Vector3(0.5f, 1f, 0f), 5);
		Assert.Equal(112, GameManager.Instance.i_shampoDrop);
		Assert.True(SpaScene1.shampooUsed);
		Assert.True(spa.btnShower.GetComponent<Animator>().enabled);

		// 80 shower frames on the left clear only layer 1 and keep the towel locked. The right
		// side then clears layer 14, makes the water drops opaque and unlocks the towel.
		Use(spa.btnShower, new Vector3(-0.5f, 1f, 0f), 80);
		Assert.True(Alpha("shampo-layer1") <= 0f);
		Assert.Equal(1f, Alpha("shampo-layer14"));
		Assert.False(spa.btnTowel.GetComponent<Animator>().enabled);
		Use(spa.btnShower, new Vector3(0.5f, 1f, 0f), 80);
		Assert.True(Alpha("shampo-layer14") <= 0f);
		Assert.True(Alpha("water-drops") >= 1f);
		Assert.True(spa.btnTowel.GetComponent<Animator>().enabled);

		// 240 towel frames leave the drops partly visible and the dryer locked; 65 more frames
		// unlock it.
		Use(spa.btnTowel, new Vector3(0f, 1f, 0f), 240);
		Assert.InRange(Alpha("water-drops"), 0.1f, 112f);
		Assert.False(spa.btnDryer.GetComponent<Animator>().enabled);
		Use(spa.btnTowel, new Vector3(0f, 1f, 0f), 65);
		Assert.True(spa.btnDryer.GetComponent<Animator>().enabled);

		// 90 dryer frames are not enough to show next, but 20 more are.
		Use(spa.btnDryer, new Vector3(0f, 2.5f, 0f), 90);
		Assert.False(Host.Shows("btnNext"));
		Use(spa.btnDryer, new Vector3(0f, 2.5f, 0f), 20);
		Assert.True(Host.Shows("btnNext"));

		Player.Tap(spa.btnNext.transform.position);
		Player.Run(1.1f);
		Assert.Equal("SpaScene2", Host.ActiveScene);
	}

	[Theory]
	[InlineData(1, 5)]
	[InlineData(2, 6)]
	[InlineData(3, 7)]
	public void SoapShowerTowelAndSteamerInOrderThenNextByHairStyle(int hairStyle, int loadingNumber)
	{
		Host.Open("SpaScene2");
		Host.RunLoadingScene();
		// The hair style decides the loading number, 5, 6 or 7. Setting selectCharacter to 2 is
		// checked by body1 going inactive on the first frame.
		HairSelectionScene.hairSelection = hairStyle;
		CharacterSelectionScene.selectCharacter = 2;
		GameObject body1 = GameObject.Find("body1");
		SpaScene2 spa = Host.Script<SpaScene2>("SpaScene2");
		spa.btnSoap = Host.Place("btnSoap", -2.5f, -4f);
		spa.btnShower = Host.Place("btnShower", -1.25f, -4f);
		spa.btnTowel = Host.Place("btnTowel", 0f, -4f);
		spa.btnSteamer = Host.Place("btnSteamer", 1.25f, -4f);
		spa.btnNext = Host.Place("btnNext", 2.5f, -4f);
		spa.btnNext.GetComponent<SpriteRenderer>().enabled = false;
		Locked(spa.btnShower, spa.btnTowel, spa.btnSteamer);
		Host.Place("soapLayer", 0f, 1f);
		Host.Place("rectForSteamer", 0f, 2.5f);
		Transparent("soap-layer1");
		Transparent("soap-layer2");
		Transparent("water-drops");
		Player.RunFrame();
		Assert.False(body1.activeSelf);

		// The towel is refused before soap is used; after that each tool, in order, fills or
		// clears its layer within its frame count.
		Refused(spa.btnTowel, "towel");
		Use(spa.btnSoap, new Vector3(0f, 1f, 0f), 55);
		Assert.True(Alpha("soap-layer1") >= 0.98f);
		Use(spa.btnShower, new Vector3(0f, 1f, 0f), 55);
		Assert.True(Alpha("soap-layer2") <= 0f);
		Use(spa.btnTowel, new Vector3(0f, 1f, 0f), 55);
		Assert.True(Alpha("water-drops") <= 0f);
		Use(spa.btnSteamer, new Vector3(0f, 2.5f, 0f), 100);
		Assert.True(Host.Shows("btnNext"));

		Player.Tap(spa.btnNext.transform.position);
		Player.Run(1.1f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Assert.Equal(loadingNumber, LoadingScene.SceneNumber);
	}
}
