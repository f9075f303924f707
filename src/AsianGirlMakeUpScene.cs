/*
 * Runs a make-up screen in which tapping the eye shade, lipstick or necklace button opens that
 * category's option grid and closes the others. The public show methods apply an option by index.
 * Eye shade and lipstick take two steps: choosing an option moves a robot arm in and turns on the
 * Animator of an "off" button. Tapping that button then plays a chained DOTween sequence that
 * reveals the result. touchEnable works as a lock: it is set when a grid opens and cleared when
 * the choice finishes. Update turns mouse presses and releases into the onTouch calls.
 */
using UnityEngine;
using DG.Tweening;

public class AsianGirlMakeUpScene : MonoBehaviour 
{
	/// <summary>
	/// Set on press and cleared on release; while it is true, Update calls onTouchMoved every
	/// frame.
	/// </summary>
	bool isMouseDown = false;
	public GameObject btnDress, btnEyeShade, btnCheekShade, btnLipstic, btnNecklace;
	public GameObject dressGrid, eyeShadeGrid, cheekShadeGrid, lipsticGrid, necklaceGrid;

	/// <summary>
	/// The show methods use their int argument as an index into these arrays, so an index outside
	/// an array's length throws IndexOutOfRangeException.
	/// </summary>
	public Sprite[] arrDress;
	public Sprite[] arrBrush;
	public Sprite[] arrLipstic;
	public Sprite[] arrNecklace;
	public Sprite[] arrEyeShades;
	public Sprite[] arrLips;
	public GameObject[] arrDecoration;

	/// <summary>
	/// False means a category grid may be opened. It is set when a grid opens and cleared when that
	/// choice finishes.
	/// </summary>
	bool touchEnable = false;
	/// <summary>
	/// Once a flag is set, its category button no longer opens a grid, and its off button no longer
	/// starts the arm sequence.
	/// </summary>
	bool dressUsed, eyeShadeUsed, lipsticUsed, necklaceUsed, decorationUsed, tieUsed = false;

	public GameObject eyeButtonOff, eyeButtonOn, lipsticButtonOff, lipsticButtonOn;

	/// <summary>
	/// Static, so the index is shared by all instances and keeps its value across scene loads until
	/// showLipstic changes it.
	/// </summary>
	static int selectedLipstic=0;
	Vector3 location;
	void Start () 
	{
		// Fixes the camera to a 2:3 portrait ratio, so the world-space positions used by the hit
		// tests and tween targets line up with the screen.
		Camera.main.aspect = 2f/3f;
	}

	/// <summary>
	/// A press is handled before the move step in the same frame, and a release after it.
	/// </summary>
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
		// ScreenToWorldPoint returns the camera's depth here, so z is zeroed to lie within the
		// sprites' bounds before the Contains tests.
		Vector3 touchPostion = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		touchPostion.z = 0;
		// Each category test requires touchEnable to be false, so the first match sets the lock
		// and the later category tests in the same tap fail. Buttons are checked in the order eye
		// shade, lipstick, necklace.
		if (btnEyeShade.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && !touchEnable && !eyeShadeUsed) {
			touchEnable = true;
			// Stops the tapped button's animation and restarts it on the categories not yet used,
			// so only unfinished categories keep animating.
			btnEyeShade.GetComponent<Animator> ().enabled = false;
			eyeShadeGrid.SetActive (true);

			if (!lipsticUsed) {
				btnLipstic.GetComponent<Animator> ().enabled = true;

			}
			if (!necklaceUsed) {
				btnNecklace.GetComponent<Animator> ().enabled = true;
			}
			if (!decorationUsed) {
			}
			if (!tieUsed) {
			}
			lipsticGrid.SetActive (false);
			necklaceGrid.SetActive (false);


		}
		if (btnLipstic.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && !touchEnable && !lipsticUsed) {
			touchEnable = true;
			lipsticGrid.SetActive (true);

			btnLipstic.GetComponent<Animator> ().enabled = false;
			if  (!eyeShadeUsed) {
				btnEyeShade.GetComponent<Animator> ().enabled = true;
			}
			if (!necklaceUsed) {
				btnNecklace.GetComponent<Animator> ().enabled = true;
			}
			if (!decorationUsed) {
			}
			if (!tieUsed) {
			}
			eyeShadeGrid.SetActive (false);
			necklaceGrid.SetActive (false);

		}
		if (btnNecklace.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && !touchEnable && !necklaceUsed) {
			touchEnable = true;
			necklaceGrid.SetActive (true);

			btnNecklace.GetComponent<Animator> ().enabled = false;

			if  (!eyeShadeUsed) {
				btnEyeShade.GetComponent<Animator> ().enabled = true;
			}
			if (!lipsticUsed) {
				btnLipstic.GetComponent<Animator> ().enabled = true;

			}
			if (!decorationUsed) {
			}
			if (!tieUsed) {
			}
			eyeShadeGrid.SetActive (false);
			lipsticGrid.SetActive (false);
		}

		// Responds only after showCheeksShade has turned on this button's Animator. Tracing the
		// chain: the arm moves in over 2 s and then makes two 0.5 s dabs, revealing eyeShade on
		// the first. touchEnable is cleared about 3.5 s after the tap, while the exit tween still
		// waits its 1 s delay.
		if (eyeButtonOff.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && eyeButtonOff.GetComponent<Animator> ().enabled && !eyeShadeUsed) {
			eyeShadeUsed = true;
			eyeButtonOff.GetComponent<SpriteRenderer> ().enabled = false;
			eyeButtonOn.GetComponent<SpriteRenderer> ().enabled = true;

			Debug.Log ("here_1");

			// Every step looks objects up by exact scene name; a missing or inactive object makes
			// Find return null, and the call on it throws.
			GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (2.99f, 2f).OnComplete(() => {
				GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (4.02f, 0.5f).OnComplete (() => {
					GameObject.Find ("eyeShade").GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (2.99f, 0.5f).OnComplete (() => {
						GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (4.02f, 0.5f).OnComplete (() => {
							GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (7.33f, 1f).SetDelay (1f);
							
							touchEnable = false;
						});

					});


				});

			});
		}

		// Armed by showLipstic, like the eye shade button. The chain unlocks touchEnable after 2 +
		// 0.5 + 0.5 + 0.5 = 3.5 s, and the exit tween has no delay.
		if (lipsticButtonOff.GetComponent<SpriteRenderer> ().bounds.Contains (touchPostion) && lipsticButtonOff.GetComponent<Animator> ().enabled && !lipsticUsed) {
			lipsticUsed = true;
			lipsticGrid.SetActive (false);
			lipsticButtonOff.GetComponent<SpriteRenderer> ().enabled = false;
			lipsticButtonOn.GetComponent<SpriteRenderer> ().enabled = true;

			// Same dab pattern as the eye shadow arm, with the lips sprite taken from arrLips at
			// the index stored in selectedLipstic.
			GameObject.Find ("robort_for_lipstic").transform.DOMoveX (3.45f, 2f).OnComplete(() => {
				GameObject.Find ("robort_for_lipstic").transform.DOMoveX (3.92f, 0.5f).OnComplete (() => {
					GameObject.Find ("lips").GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find ("lips").GetComponent<SpriteRenderer> ().sprite = arrLips [selectedLipstic];
					GameObject.Find ("robort_for_lipstic").transform.DOMoveX (3.44f, 0.5f).OnComplete (() => {
						GameObject.Find ("robort_for_lipstic").transform.DOMoveX (3.92f, 0.5f).OnComplete (() => {
							GameObject.Find ("robort_for_lipstic").transform.DOMoveX (7.43f, 1f);
							touchEnable = false;
						});

					});


				});

			});
		}
		// Update ignores this return value.
		return true;

	}

	/// <summary>
	/// Shows the chosen dress and clears the lock, so another category can be opened right away.
	/// </summary>
	public void showDress (int dress) {
		GameObject.Find("dress").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("dress").GetComponent<SpriteRenderer>().sprite = arrDress[dress];
		dressUsed = true;
		touchEnable = false;

	}
	/// <summary>
	/// The same index reads both arrBrush and arrEyeShades, so both arrays need an entry at that
	/// index. The eyeShade sprite is set now but stays hidden until the arm sequence enables it.
	/// touchEnable is not cleared here, so it stays set until that sequence ends.
	/// </summary>
	public void showCheeksShade(int brush) {
		GameObject.Find("brush").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("brush").GetComponent<SpriteRenderer>().sprite = arrBrush[brush];
		GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().sprite = arrEyeShades[brush];
		GameObject.Find ("robort_for_eyeShade").transform.DOMoveX (4.5f, 1f);
		eyeButtonOff.GetComponent<Animator> ().enabled = true;

		eyeShadeGrid.SetActive (false);

	}
	/// <summary>
	/// Stores the index in selectedLipstic for the later lips sprite, so arrLips must be at least as long as
	/// arrLipstic.
	/// </summary>
	public void showLipstic(int lipstic) {
		GameObject.Find("lipstic").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("lipstic").GetComponent<SpriteRenderer>().sprite = arrLipstic[lipstic];
		selectedLipstic = lipstic;

		// The arm waits at x 4.5 until the lipstick off button is tapped.
		GameObject.Find ("robort_for_lipstic").transform.DOMoveX (4.5f, 1f);

		lipsticButtonOff.GetComponent<Animator> ().enabled = true;
		lipsticGrid.SetActive (false);

	}
	/// <summary>
	/// Marks the necklace as used, so its button stops opening the grid, and releases the lock.
	/// </summary>
	public void showNecklace(int necklace) {
		GameObject.Find("necklace").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("necklace").GetComponent<SpriteRenderer>().sprite = arrNecklace[necklace];
		necklaceUsed = true;
		touchEnable = false;

	}

	public void showDecoration(int decoration) {
		// Activates one decoration; decorations activated earlier stay active.
		arrDecoration[decoration].SetActive (true);
		decorationUsed = true;
		touchEnable = false;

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

		if (tieUsed && touchEnable) {
			touchEnable = false;

		}
	
	}
}
