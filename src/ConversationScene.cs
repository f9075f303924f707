/*
 * Plays a scripted dialogue. Start shrinks and places the character object, then starts a chain of
 * Invoke calls in which each method schedules the next by name. Each step toggles speech bubble
 * and message sprites and plays a line's AudioSource, found by object name. The chain ends by
 * showing btnNext, and tapping that button loads LastScene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ConversationScene : MonoBehaviour 
{
	bool isMouseDown = false;
	public GameObject girlPopUp, girlMasg1, girlMasg2, girlMasg3, girlMasg4, girlMasg5;
	public GameObject boyPopUp, boyMasg1, boyMasg2, boyMasg3, boyMasg4, boyMasg5;

	public GameObject btnNext;

	void Start () 
	{
		
		Camera.main.aspect = 2f/3f;


		// A 0.001 s tween sets the scale to 0.4 almost immediately.
		GameObject.Find ("character").transform.DOScale(0.4f, 0.001f);
		GameObject.Find ("character").transform.position = new Vector3 (-1.93f, -1.33f, 0);
		// Adding the delays in the chain gives 1.5, 3.5, 5.5, 7.5, 10, 13, 16, 18, 21, 23 and 24.5
		// s, so the next button appears about 26.5 s after Start. Changing any delay shifts every
		// later step.
		Invoke ("firstPopUp", 1.5f);
	}
	void firstPopUp() {
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		boyMasg1.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hello!whats your name").GetComponent<AudioSource>().Play();
		Invoke ("showGirlPopUp", 2f);
	}
	void showGirlPopUp () {
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		boyMasg1.GetComponent<SpriteRenderer> ().enabled = false;

		girlPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		girlMasg1.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("hye i am sara").GetComponent<AudioSource>().Play();
		Invoke ("showGirlPopUp2", 2f);
	}
	void showGirlPopUp2 () {

		// girlPopUp stays on from the previous step, so only the girl's message sprite changes
		// here.
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		girlMasg1.GetComponent<SpriteRenderer> ().enabled = false;

		girlMasg2.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("your name!").GetComponent<AudioSource>().Play();
		Invoke ("showBoyPopUp", 2f);

	}
	void showBoyPopUp () {
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		girlMasg2.GetComponent<SpriteRenderer> ().enabled = false;

		boyPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		boyMasg2.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("I am herry").GetComponent<AudioSource>().Play();

		Invoke ("showBoyPopUp2", 2.5f);
	}
	/// <summary>
	/// The boy's bubble stays on from showBoyPopUp, and only the message is swapped.
	/// </summary>
	void showBoyPopUp2 () {
		
		boyMasg2.GetComponent<SpriteRenderer> ().enabled = false;
		boyMasg3.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("you look pretty").GetComponent<AudioSource>().Play();
		Invoke ("showGirlPopUp3", 3f);
	}
	/// <summary>
	/// Each hand-over hides the speaker's bubble and message before showing the other speaker's, so
	/// only one bubble is visible at a time.
	/// </summary>
	void showGirlPopUp3 () {
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		boyMasg3.GetComponent<SpriteRenderer> ().enabled = false;

		girlPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		girlMasg3.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("oh!really thanks").GetComponent<AudioSource>().Play();
		Invoke ("showBoyPopUp3", 3f);
	}
	void showBoyPopUp3 () {

		boyPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		boyMasg4.GetComponent<SpriteRenderer> ().enabled = true;
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		girlMasg3.GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("i want to say you something").GetComponent<AudioSource>().Play();
		Invoke ("showGirlPopUp4", 2f);
	}
	void showGirlPopUp4 () {
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		girlMasg4.GetComponent<SpriteRenderer> ().enabled = true;
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		boyMasg4.GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("what").GetComponent<AudioSource>().Play();
		Invoke ("showBoyPopUp4", 3f);
	}
	void showBoyPopUp4 () {
		
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		girlMasg4.GetComponent<SpriteRenderer> ().enabled = false;
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		boyMasg5.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("will you merry me").GetComponent<AudioSource>().Play();
		Invoke ("showGirlPopUp5", 2f);
	}
	/// <summary>
	/// Hides the boy's bubble and leaves a 1.5 s pause with no bubble before the girl answers.
	/// </summary>
	void showGirlPopUp5 () {
		boyPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		boyMasg5.GetComponent<SpriteRenderer> ().enabled = false;
		Invoke ("showGirlPopUp6", 1.5f);
	}
	void showGirlPopUp6 () {
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = true;
		girlMasg5.GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find("yeah sure!").GetComponent<AudioSource>().Play();
		Invoke ("showNextButton", 2f);
	}
	/// <summary>
	/// Enabling btnNext's renderer is what makes it tappable, because onTouchBegan also checks that
	/// the renderer is enabled.
	/// </summary>
	void showNextButton () {
		girlPopUp.GetComponent<SpriteRenderer> ().enabled = false;
		girlMasg5.GetComponent<SpriteRenderer> ().enabled = false;
		btnNext.GetComponent<SpriteRenderer> ().enabled = true;
	}

	void Update () 
	{

		if (Input.GetMouseButtonDown(0)) {
			isMouseDown = true;
			onTouchBegan ();
		}
		if (isMouseDown) 
		{
			onTouchMoved ();
		}
		if (Input.GetMouseButtonUp(0)) 
		{
			isMouseDown = false;
			onTouchEnded ();
		}

	}

	bool onTouchBegan()
	{  
		Vector3 touchPostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		touchPostion.z = 0;
		// Requiring the renderer to be enabled keeps the button from reacting before
		// showNextButton runs.
		if (btnNext.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && btnNext.GetComponent<SpriteRenderer> ().enabled) {
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("Liberate_02 Butterfly").transform.position = touchPostion;
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("power_05").GetComponent<ParticleSystem> ().Play ();
			// Waits 1.5 s so the sound and both particle effects can play before the scene
			// changes.
			Invoke ("goToNextScene", 1.5f);

		}

		return true;

	}
	void goToNextScene () {
		SceneManager.LoadScene ("LastScene");
	}
	void onTouchMoved()
	{
		Vector3 touchPostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		touchPostion.z = 0;
	}

	void onTouchEnded()
	{ 
		Vector3 touchPostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		touchPostion.z = 0;
	
	}
}
