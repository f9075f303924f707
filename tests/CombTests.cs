/*
 * Builds a comb round of a hairstyle scene and drags dot1 through a row of spots with the pointer.
 * One full set adds 9 to GameManager's i_count in style one and 11 in styles two and three, and
 * the arrow moves to arrowPos[i_count + 1]. Tests jump i_count near a style's thresholds to check
 * which hair layer shows and whether the dot stays armed. An unfinished drag is expected to reset
 * the count of touched spots and send the dot back.
 */
using UnityEngine;
using Xunit;

public class CombTests
{
	/// <summary>
	/// A hairstyle scene's comb: dot1 (Drag1, itmCol) starts left of the six spots sp1..sp6 in a
	/// row; arrowPos[i] lies at x i / 100.
	/// </summary>
	static T OpenComb<T>(int hairStyle, string sceneObject) where T : HairStyleScene1
	{
		Host.Open("HairStyleScene" + hairStyle);
		HairSelectionScene.hairSelection = hairStyle;
		T scene = Host.Script<T>(sceneObject);
		scene.btnOff = Host.Place("btnOff", 0f, -4f);
		scene.Arw = Host.Place("arrow", 0f, 3f);
		// Stops at x = i / 100 let a test read which stop the arrow reached: arrowPos[10] is (0.1,
		// 3, 0); the 188 entries cover indices 0..187, and arrowRot stays all zeros.
		scene.arrowPos = new Vector3[188];
		scene.arrowRot = new Vector3[188];
		for (int i = 0; i < 188; i++)
		{
			scene.arrowPos[i] = new Vector3(i / 100f, 3f, 0f);
		}
		// With the default 1 x 1 box scaled by 0.3 the dot spans x -2.55..-2.25; the spots sit at
		// -1.5, -0.9 up to 1.5, each 0.3 wide with 0.3 gaps, so a drag meets them one at a time.
		GameObject dot = Host.Place("dot1", -2.4f, 0f);
		dot.tag = "startPos";
		dot.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
		dot.AddComponent<Drag1>();
		dot.AddComponent<itmCol>();
		for (int i = 1; i <= 6; i++)
		{
			GameObject spot = Host.Place("sp" + i, -2.1f + 0.6f * i, 0f);
			spot.tag = "endPos";
			spot.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
			spot.AddComponent<BoxCollider2D>();
			// Spot sprites start hidden; a later check expects sp2 hidden again after an
			// unfinished drag.
			spot.GetComponent<SpriteRenderer>().enabled = false;
		}
		Host.Place("s1", -2.5f, 4.5f).AddComponent<BoxCollider2D>();
		Host.Place("s2", 2.5f, 4.5f).AddComponent<BoxCollider2D>();
		Host.Place("comb", 2.5f, -3f);
		GameObject.Find("hair_1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("hair_2").GetComponent<SpriteRenderer>().enabled = false;
		Player.RunFrame();
		return scene;
	}

	/// <summary>
	/// Presses dot1 and drags it right through the first spots, holding it at the last.
	/// </summary>
	static void DragThrough(int spots)
	{
		// Presses on the dot for one frame, then moves the pointer 0.1 right each frame up to the
		// centre of the last wanted spot, from -2.4 to 1.5 for six spots, about 40 frames;
		// Run(0.6f) then holds it for 36 frames.
		Vector3 dot = GameObject.Find("dot1").transform.position;
		Player.PointAt(dot);
		Player.Press();
		Player.RunFrame();
		for (float x = dot.x; x <= -2.1f + 0.6f * spots; x += 0.1f)
		{
			Player.PointAt(new Vector3(x, dot.y, 0f));
			Player.RunFrame();
		}
		Player.Run(0.6f);
	}

	/// <summary>
	/// One whole set, released once it counts, and the comb's stroke played to its end.
	/// </summary>
	static void CombSet()
	{
		DragThrough(6);
		Player.Release();
		// Run(4f) gives the stroke 240 frames after the release.
		Player.Run(4f);
	}

	static bool Armed()
	{
		GameObject dot = GameObject.Find("dot1");
		// Armed means dot1 still has its Drag1, an enabled 2D collider and a shown sprite.
		return dot.GetComponent<Drag1>() != null && dot.GetComponent<BoxCollider2D>().enabled && Host.Shows("dot1");
	}

	[Fact]
	public void StyleOneSetsCombInNinesToNinety()
	{
		HairStyleScene1 scene = OpenComb<HairStyleScene1>(1, "Scene_1");
		Vector3 start = GameObject.Find("dot1").transform.position;

		CombSet();
		Assert.Equal(9, GameManager.Instance.i_count);
		Assert.True(Host.Shows("hair_1"));
		// The stub's Vector3 == allows a gap under 1e-5, so computed positions can match: 9 counts
		// put the arrow on stop 10, 18 on stop 19.
		Assert.True(scene.Arw.transform.position == scene.arrowPos[10]);
		Assert.True(GameObject.Find("dot1").transform.position == start);
		Assert.True(Armed());

		CombSet();
		Assert.Equal(18, GameManager.Instance.i_count);
		Assert.True(scene.Arw.transform.position == scene.arrowPos[19]);

		// While held over three spots i_coll is 3; releasing without the full set zeroes it,
		// re-enables sp2's collider, hides sp2 and returns the dot to its start.
		DragThrough(3);
		Assert.Equal(3, GameManager.Instance.i_coll);
		Player.Release();
		Player.RunFrame();
		Assert.Equal(0, GameManager.Instance.i_coll);
		Assert.True(GameObject.Find("sp2").GetComponent<BoxCollider2D>().enabled);
		Assert.False(Host.Shows("sp2"));
		Assert.True(GameObject.Find("dot1").transform.position == start);

		// Jumping i_count to 81 makes the next set reach 90, where hair_2 shows and the comb,
		// arrow and dot hide.
		GameManager.Instance.i_count = 81;
		CombSet();
		Assert.Equal(90, GameManager.Instance.i_count);
		Assert.True(Host.Shows("hair_2"));
		Assert.False(Host.Shows("comb") || Host.Shows("arrow") || Host.Shows("dot1"));
		Assert.False(Armed());
	}

	[Fact]
	public void StyleTwoSetsCombInElevensToOneEightySeven()
	{
		OpenComb<HairStyleScene2>(2, "Scene_2");
		CombSet();
		Assert.Equal(11, GameManager.Instance.i_count);
		Assert.True(Host.Shows("hair_1"));

		// In style two, 99 shows hair_2 while the dot stays armed; only 187, the seventeenth set
		// of 11, ends the round.
		GameManager.Instance.i_count = 88;
		CombSet();
		Assert.Equal(99, GameManager.Instance.i_count);
		Assert.True(Host.Shows("hair_2"));
		Assert.True(Armed());

		GameManager.Instance.i_count = 176;
		CombSet();
		Assert.Equal(187, GameManager.Instance.i_count);
		Assert.False(Host.Shows("comb") || Host.Shows("arrow") || Host.Shows("dot1"));
		Assert.False(Armed());
	}

	[Fact]
	public void StyleThreeKeepsCombingUntilItsLastSet()
	{
		HairStyleScene3 scene = OpenComb<HairStyleScene3>(3, "Scene_3");
		// 165 plus 11 is 176: style three swaps hair_1 for hair_2 there, yet keeps the comb armed
		// with the arrow on stop 177.
		GameManager.Instance.i_count = 165;
		CombSet();
		Assert.Equal(176, GameManager.Instance.i_count);
		Assert.False(Host.Shows("hair_1"));
		Assert.True(Host.Shows("hair_2"));
		Assert.True(scene.Arw.transform.position == scene.arrowPos[177]);
		Assert.True(Armed());
		Assert.True(Host.Shows("comb"));
	}
}
