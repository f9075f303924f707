/*
 * Covers four small helpers: the exit dialog driven by Escape and exit_btns, the Drag component,
 * the scrollbar that writes a cross-platform input axis, and the mobile control rig. Each test
 * reopens MainScene through Host.Open, which rebuilds GameManager and resets the static
 * selections.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class HelperTests
{
	[Fact]
	public void EscapeShowsTheExitDialogAndItsButtonsAct()
	{
		Host.Open("MainScene");
		exit_script script = Host.Script<exit_script>("exit_script");
		script.exit = new GameObject("exit");
		script.exit.SetActive(false);
		Player.RunFrame();

		// Escape shows the dialog and clears GameManager.play. Button 3 hides the dialog and sets
		// play again, buttons 1 and 4 each open one store page, and only button 2 requests
		// quitting.
		Player.HoldKey(KeyCode.Escape);
		Player.RunFrame();
		Assert.True(script.exit.activeSelf);
		Assert.False(GameManager.Instance.play);

		Player.ReleaseKey(KeyCode.Escape);
		Player.RunFrame();
		script.exit_btns(3);
		Assert.False(script.exit.activeSelf);
		Assert.True(GameManager.Instance.play);

		script.exit_btns(1);
		script.exit_btns(4);
		Assert.Equal(new[] {
			"https://play.google.com/store/apps/details?id=com.example.hairstylegame",
			"https://play.google.com/store/apps/developer?id=Example+Studio" }, Player.OpenedURLs);
		Assert.False(Player.QuitRequested);
		script.exit_btns(2);
		Assert.True(Player.QuitRequested);
	}

	[Fact]
	public void DragMovesTheObjectWithItsGrabOffset()
	{
		Host.Open("MainScene");
		Drag drag = Host.Place("box", 1f, 1f).AddComponent<Drag>();
		string events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";

		// The grab point is 0.2 right of and 0.1 above the box at (1, 1). Moving the pointer to
		// (2.2, 0.1) puts the box at (2, 0), so the offset is kept and z stays 0.
		Player.PointAt(new Vector3(1.2f, 1.1f, 0f));
		Player.Press();
		Player.RunFrame();
		// The cursor stays hidden during the drag and is shown again after release, and each event
		// fires once, in the order down, move, up.
		Assert.False(Cursor.visible);

		Player.PointAt(new Vector3(2.2f, 0.1f, 0f));
		Player.RunFrame();
		Vector3 moved = drag.transform.position;
		Assert.Equal(2f, moved.x, 3);
		Assert.Equal(0f, moved.y, 3);
		Assert.Equal(0f, moved.z, 3);

		Player.Release();
		Player.RunFrame();
		Assert.True(Cursor.visible);
		Assert.Equal("down move up", events);
	}

	[Fact]
	public void ScrollbarMapsItsValueToTheAxis()
	{
		Host.Open("MainScene");
		InputAxisScrollbar scrollbar = Host.Script<InputAxisScrollbar>("Scrollbar");
		scrollbar.axis = "Vertical";

		// 0.75 reads back as 0.5 on the Vertical axis, which fits a mapping of 0..1 onto -1..1 as
		// 0.75 * 2 - 1.
		scrollbar.HandleInput(0.75f);

		Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Vertical"));
	}

	[Fact]
	public void ControlRigHidesItsChildrenAndAddsAnEventSystemOnlyWhereNone()
	{
		Host.Open("MainScene");
		GameObject rig = new GameObject("MobileControlRig");
		GameObject stick = new GameObject("stick");
		stick.transform.parent = rig.transform;
		// Adding the rig deactivates its children at once, before any frame runs.
		rig.AddComponent<MobileControlRig>();
		Assert.False(stick.activeSelf);

		Player.RunFrame();
		StandaloneInputModule module = Object.FindObjectOfType<StandaloneInputModule>();
		Assert.NotNull(module);
		Assert.Same(module.gameObject, Object.FindObjectOfType<EventSystem>().gameObject);

		// In the second round an EventSystem already exists, so no StandaloneInputModule gets
		// added.
		Host.Open("MainScene");
		new GameObject("UI").AddComponent<EventSystem>();
		new GameObject("MobileControlRig").AddComponent<MobileControlRig>();
		Player.RunFrame();
		Assert.Null(Object.FindObjectOfType<StandaloneInputModule>());
	}
}
