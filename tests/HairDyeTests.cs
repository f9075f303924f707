/*
 * Exercises the hair colouring scene in four tests. The up and down buttons step through ten
 * colour wheels, and the circle button spins the current wheel while it is held. The machine
 * button colours twelve hair sections in turn, a hand button colours the pointed section with a
 * count that depends on the hair style, and next opens the make-up scene. OpenDye reopens the
 * scene for each test, sets the static hair style before adding the script, and fills the script's
 * fields with placed buttons, thirteen robot points and three colours. Button wires tk2dButton
 * components so that they send named messages to the script.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HairDyeTests
{
	/// <summary>
	/// Wheel names listed in the order countMoves counts them; WheelY and HoldCircle look a wheel
	/// up here by that index.
	/// </summary>
	static readonly string[] wheels = { "blue-circle", "green-circle", "mergenta-circle", "red-circle", "yellow-circle",
		"pink-circle", "brown-circle", "purple-circle", "orange-circle", "gray" };

	/// <summary>
	/// HairColorScene1 with the Scene_4 script, its buttons placed apart, and its buttons' targets set
	/// as the scene has them.
	/// </summary>
	static Scene_4 OpenDye(int hairStyle)
	{
		Host.Open("HairColorScene1");
		// Set after Host.Open, which resets it to 1, and before the script is added, so the script
		// has the requested style from its first frame.
		HairSelectionScene.hairSelection = hairStyle;
		Scene_4 dye = Host.Script<Scene_4>("Scene_4");
		dye.btnUp = Host.Place("btnUp", 2.5f, -2f);
		dye.btnDown = Host.Place("btnDown", 2.5f, -4f);
		dye.btnCircle = Host.Place("btnCircle", 0f, -4f);
		dye.Robot = GameObject.Find("robot");
		dye.robotPos = new Vector3[13];
		dye.robotEndpos = new Vector3[13];
		// Thirteen point pairs: pair i sits at x = i, with the end point one unit above the start
		// point.
		for (int i = 0; i < 13; i++)
		{
			dye.robotPos[i] = new Vector3(i, 1f, 0f);
			dye.robotEndpos[i] = new Vector3(i, 2f, 0f);
		}
		dye.colrs = new Color32[] { new Color32(200, 0, 0, 255), new Color32(0, 200, 0, 255), new Color32(0, 0, 200, 255) };
		// Gives hair_1 to hair_14 an Image with zero fill, so the fill checks later start from
		// empty.
		for (int i = 1; i <= 14; i++)
		{
			GameObject.Find("hair_" + i).AddComponent<Image>().fillAmount = 0f;
		}
		Button("onBtn", -2.5f, -4f, dye, "onMachineBtn");
		Button("bb", -2.5f, -2f, dye, "nextBtnTochangeHair").itemNumber = 1;
		Button("btnNext", 0f, -2f, dye, "goToNextScene");
		Player.RunFrame();
		return dye;
	}

	static tk2dButton Button(string name, float x, float y, Scene_4 target, string message)
	{
		tk2dButton button = Host.Place(name, x, y).AddComponent<tk2dButton>();
		button.targetObject = target.gameObject;
		button.messageName = message;
		// Only the next button starts enabled; the others are left for the script to enable.
		button.enabled = name == "btnNext";
		return button;
	}

	static float WheelY(int wheel)
	{
		return GameObject.Find(wheels[wheel]).transform.localPosition.y;
	}

	/// <summary>
	/// Holds the circle button for the given seconds and releases it; returns the wheel's angle
	/// just before the release.
	/// </summary>
	static float HoldCircle(Scene_4 dye, int wheel, float seconds)
	{
		Player.PointAt(dye.btnCircle.transform.position);
		Player.Press();
		Player.Run(seconds);
		float held = GameObject.Find(wheels[wheel]).transform.eulerAngles.z;
		// The extra frame after Release lets the script see the press end before the caller reads
		// anything more.
		Player.Release();
		Player.RunFrame();
		return held;
	}

	[Fact]
	public void UpAndDownSweepTheWheelsOneWayAndTheCircleSpinsWhileHeld()
	{
		Scene_4 dye = OpenDye(1);
		// A down tap at the first wheel leaves countMoves at 0, and a 3 second hold then turns
		// wheel 0 to about 90 degrees.
		Player.Tap(dye.btnDown.transform.position);
		Assert.Equal(0, dye.countMoves);
		Assert.InRange(HoldCircle(dye, 0, 3f), 85f, 95f);

		// Each pass taps up twice but countMoves rises by only one; after 0.6 seconds the new
		// wheel rests at y ≈ -0.05 and the previous one sits at 5.37.
		for (int wheel = 1; wheel <= 9; wheel++)
		{
			Player.Tap(dye.btnUp.transform.position);
			Player.Tap(dye.btnUp.transform.position);
			Player.Run(0.6f);
			Assert.Equal(wheel, dye.countMoves);
			Assert.Equal(-0.05003709f, WheelY(wheel), 4);
			Assert.Equal(5.37f, WheelY(wheel - 1), 4);
		}
		// At wheel 9 a further up tap changes nothing, so the index stays within the ten wheels.
		Player.Tap(dye.btnUp.transform.position);
		Player.Run(0.6f);
		Assert.Equal(9, dye.countMoves);

		// On the way back down, the wheel left behind drops to y ≈ -4.43 instead of rising to
		// 5.37.
		for (int wheel = 8; wheel >= 0; wheel--)
		{
			Player.Tap(dye.btnDown.transform.position);
			Player.Tap(dye.btnDown.transform.position);
			Player.Run(0.6f);
			Assert.Equal(wheel, dye.countMoves);
			Assert.Equal(-0.05003709f, WheelY(wheel), 4);
			Assert.Equal(-4.430037f, WheelY(wheel + 1), 4);
		}
		Player.Tap(dye.btnDown.transform.position);
		Player.Run(0.6f);
		Assert.Equal(0, dye.countMoves);

		Player.Tap(dye.btnUp.transform.position);
		Player.Run(0.6f);
		// A 1 second hold on the green wheel gives 145 to 150 degrees, and the angle stays the
		// same for a further second after release.
		Assert.InRange(HoldCircle(dye, 1, 1f), 145f, 150f);
		Transform green = GameObject.Find("green-circle").transform;
		float stopped = green.eulerAngles.z;
		Player.Run(1f);
		Assert.Equal(stopped, green.eulerAngles.z);
	}

	[Fact]
	public void MachineColoursTheTwelveSectionsInTurn()
	{
		Scene_4 dye = OpenDye(1);
		// selectColor(4) slides daraz-grid4 to x = -175 within 0.2 seconds.
		dye.selectColor(4);
		Player.Run(0.2f);
		Assert.Equal(-175f, GameObject.Find("daraz-grid4").transform.localPosition.x, 3);

		GameObject onBtn = GameObject.Find("onBtn");
		GameObject grid = GameObject.Find("main-grid");
		for (int section = 1; section <= 12; section++)
		{
			// section % 3 cycles the colour index through 1, 2, 0, so sections 3, 6, 9 and 12 take
			// colrs[0].
			dye.selectColorForHairsLayer(section % 3);
			Assert.Equal(dye.colrs[section % 3], (Color32)GameObject.Find("hair_" + section).GetComponent<Image>().color);
			Assert.True(onBtn.GetComponent<tk2dButton>().enabled);
			// Disabled here so that the check further down shows the script enabling it again
			// after every section except the last.
			GameObject.Find("Color_3").GetComponent<Button>().enabled = false;

			// Two taps on the machine button, then 3 seconds for the counter to reach this
			// section, then 0.5 more for the fill to complete and the counter to move on, wrapping
			// from 12 back to 1.
			Player.Tap(onBtn.transform.position);
			Player.Tap(onBtn.transform.position);
			Player.Run(3f);
			Assert.Equal(section, GameManager.Instance.i_Coloer);
			Player.Run(0.5f);
			Assert.Equal(1f, GameObject.Find("hair_" + section).GetComponent<Image>().fillAmount);
			Assert.Equal(0f, GameObject.Find("hair_" + (section + 1)).GetComponent<Image>().fillAmount);
			Assert.Equal(section == 12 ? 1 : section + 1, GameManager.Instance.i_Coloer);
			if (section < 12)
			{
				Assert.True(GameObject.Find("Color_3").GetComponent<Button>().enabled);
			}
		}
		// After the twelfth section the robot and the main grid are both switched off.
		Assert.False(dye.Robot.activeSelf);
		Assert.False(grid.activeSelf);
	}

	[Theory]
	[InlineData(1, 14)]
	[InlineData(2, 12)]
	[InlineData(3, 11)]
	public void HandColoursThePointedSectionAndWrapsByStyle(int hairStyle, int sections)
	{
		// Each pass taps bb once to select the section and colours it with colrs[2]. A second tap
		// disables bb and moves the hand. After the last section (14, 12 or 11 by style) the
		// counter wraps back to 1.
		Scene_4 dye = OpenDye(hairStyle);
		Transform hand = GameObject.Find("indication-hand").transform;
		GameObject bb = GameObject.Find("bb");

		for (int section = 1; section <= sections; section++)
		{
			Player.Tap(bb.transform.position);
			Assert.Equal(section, GameManager.Instance.i_color3);
			dye.selectColorForHairsLayer1(2);
			Assert.Equal(dye.colrs[2], (Color32)GameObject.Find("hair_" + section).GetComponent<SpriteRenderer>().color);
			Assert.True(bb.GetComponent<tk2dButton>().enabled);
			Vector3 pointed = hand.position;
			Player.Tap(bb.transform.position);
			Assert.False(bb.GetComponent<tk2dButton>().enabled);
			Assert.True(hand.position != pointed);
		}
		Assert.Equal(1, GameManager.Instance.i_color3);
		Assert.Equal(1, bb.GetComponent<tk2dButton>().itemNumber);
	}

	[Fact]
	public void NextOpensMakeUpWithTheCharacterKept()
	{
		OpenDye(1);
		GameObject character = GameObject.Find("character");

		Player.Tap(GameObject.Find("btnNext").transform.position);
		// At 1.4 seconds the dye scene is still active; by 1.6 MakeUpScene is active and holds the
		// same character object.
		Player.Run(1.4f);
		Assert.Equal("HairColorScene1", Host.ActiveScene);
		Player.Run(0.2f);
		Assert.Equal("MakeUpScene", Host.ActiveScene);
		Assert.Same(character, GameObject.Find("character"));
	}
}
