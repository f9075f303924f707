/*
 * Checks that the conversation scene shows each speaker's bubble and plays its voice clip at fixed
 * times, and that the next button leads to the last scene only once it has appeared. The test
 * links the scene script's fields to objects found by name and hides every bubble and the next
 * button first. It then moves the clock forward turn by turn through a table of expected times.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ConversationTests
{
	[Fact]
	public void BubblesComeInTurnThenNextOpensLastScene()
	{
		Host.Open("ConversationScene");
		ConversationScene scene = Host.Script<ConversationScene>("ConversationScene");
		scene.girlPopUp = GameObject.Find("girlPopUp");
		scene.boyPopUp = GameObject.Find("boyPopUp");
		GameObject[] girl = { scene.girlMasg1 = GameObject.Find("girlMasg1"), scene.girlMasg2 = GameObject.Find("girlMasg2"),
			scene.girlMasg3 = GameObject.Find("girlMasg3"), scene.girlMasg4 = GameObject.Find("girlMasg4"), scene.girlMasg5 = GameObject.Find("girlMasg5") };
		GameObject[] boy = { scene.boyMasg1 = GameObject.Find("boyMasg1"), scene.boyMasg2 = GameObject.Find("boyMasg2"),
			scene.boyMasg3 = GameObject.Find("boyMasg3"), scene.boyMasg4 = GameObject.Find("boyMasg4"), scene.boyMasg5 = GameObject.Find("boyMasg5") };
		scene.btnNext = Host.Place("btnNext", 0f, -3f);
		// Every renderer is hidden first, so each Shows check below can only pass because the
		// script turned that bubble on.
		foreach (GameObject bubble in new[] { scene.girlPopUp, scene.boyPopUp, scene.btnNext }.Concat(girl).Concat(boy))
		{
			bubble.GetComponent<SpriteRenderer>().enabled = false;
		}
		Player.RunFrame();
		Assert.True(GameObject.Find("character").transform.position == new Vector3(-1.93f, -1.33f, 0));

		// (seconds from the start, the bubble that shows then, its voice clip)
		var turns = new (float, string, string)[] {
			(1.6f, "boyMasg1", "hello!whats your name"), (3.6f, "girlMasg1", "hye i am sara"), (5.6f, "girlMasg2", "your name!"),
			(7.6f, "boyMasg2", "I am herry"), (10.1f, "boyMasg3", "you look pretty"), (13.1f, "girlMasg3", "oh!really thanks"),
			(16.1f, "boyMasg4", "i want to say you something"), (18.1f, "girlMasg4", "what"), (21.1f, "boyMasg5", "will you merry me"),
			(24.6f, "girlMasg5", "yeah sure!") };
		float now = 0f;
		foreach ((float at, string bubble, string clip) in turns)
		{
			// Runs only the gap since the previous turn, so the times in the table stay counted
			// from the start; the second turn, for example, runs 3.6 - 1.6 = 2 seconds.
			Player.Run(at - now);
			now = at;
			Assert.True(Host.Shows(bubble), bubble);
			Assert.True(Host.Playing(clip), clip);
		}
		Assert.False(Host.Shows("boyMasg5"));

		// The button is still hidden here, so this tap must not load a scene, and nothing has
		// loaded 1.6 seconds later.
		Player.Tap(scene.btnNext.transform.position);
		Player.Run(1.6f);
		Assert.Empty(Player.LoadedScenes);

		// Half a second later the button shows and the last girl bubble is off; a tap then opens
		// LastScene within 1.6 seconds.
		Player.Run(0.5f);
		Assert.True(Host.Shows("btnNext"));
		Assert.False(Host.Shows("girlMasg5"));
		Player.Tap(scene.btnNext.transform.position);
		Player.Run(1.6f);
		Assert.Equal("LastScene", Host.ActiveScene);
	}
}
