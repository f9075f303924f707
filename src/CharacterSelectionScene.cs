/*
 * Shows two pulsing characters. Tapping one records 1 or 2 in the static selectCharacter, plays a
 * click sound and a butterfly particle effect at the tap, and pauses that character's tween.
 * HairSelectionScene loads one second later. After the first selection, touchEnable blocks further
 * taps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class CharacterSelectionScene : MonoBehaviour
{
	bool isMouseDown  = false;
	public GameObject girl1, girl2;
	bool touchEnable = true;
	/// <summary>
	/// Static, so scenes loaded later can read the choice; it defaults to 1.
	/// </summary>
	public static int selectCharacter = 1;
	void Start () 
	{
		Camera.main.aspect = 2f/3f;
		// Scales toward 0.9 over 0.7 s; SetLoops(-1) repeats the tween with no end.
		girl1.transform.DOScale (0.9f, 0.7f).SetLoops (-1);
		girl2.transform.DOScale (0.9f, 0.7f).SetLoops (-1); 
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
		if (Input.GetMouseButtonUp (0)) 
		{
			isMouseDown = false;
			onTouchEnded ();
		}

	}


	bool onTouchBegan()
	{  
		Vector3 touchPostion = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		touchPostion.z = 0;
		// The girl2 test does not recheck touchEnable, so a point inside both bounds leaves
		// selectCharacter at 2.
		if (touchEnable) {
			
			if (girl1.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion)) {
				touchEnable = false;
				selectCharacter = 1;
				GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("Liberate_02 Butterfly").transform.position = touchPostion;
				GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
				girl1.transform.DOPause ();
				// Invoke finds the method by its string name, so renaming goToNextScene stops the
				// scene change without a compile error. The 1 s delay lets the sound and particles
				// play first.
				Invoke ("goToNextScene", 1);
			}
			if (girl2.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion)) {
				touchEnable = false;
				selectCharacter = 2;
				GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
				GameObject.Find ("Liberate_02 Butterfly").transform.position = touchPostion;
				GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem> ().Play ();
				girl2.transform.DOPause ();
				Invoke ("goToNextScene", 1);
			}

		}

		return true;

	}
	void goToNextScene () {
		SceneManager.LoadScene ("HairSelectionScene");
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
