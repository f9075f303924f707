/*
 * Runs a drag-and-drop bath routine where the player picks up four tools in a fixed order:
 * shampoo, shower, towel, then dryer. Update turns mouse input into began, moved and ended calls.
 * Began picks up a tool, moved drags it and tracks its progress, and ended puts an unfinished tool
 * back. All three share selectedItem, savedPosition and the per-tool selected and used flags. Each
 * finished tool enables the next tool's button Animator, which the next pick-up requires, and
 * finishing the dryer shows the next button that loads the following scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using DG.Tweening;

public class SpaScene1 : MonoBehaviour {

    private bool isMouseDown;
    /// <summary>
    /// Filled in Start with the objects named shampo-layer1 to shampo-layer112. The shower removes
    /// each layer from this list once it fades out, so an empty list is part of the shower's goal.
    /// </summary>
    private List<GameObject> ListofShampooLayer = new List<GameObject>();
    private List<GameObject> ListofShampooLayer2 = new List<GameObject>();

    public GameObject btnShampoo;
    public GameObject btnShower;
    public GameObject btnTowel;
    public GameObject btnDryer;
    public float a;

    public GameObject btnNext;
    /// <summary>
    /// Static, so it keeps its value beyond this component's life and Start does not reset it;
    /// while it is true, the shampoo can't be picked up.
    /// </summary>
    public static bool shampooUsed = false;
    /// <summary>
    /// The point the held tool returns to in onTouchEnded, taken from the tool object's position at
    /// pick-up.
    /// </summary>
    Vector3 savedPosition;
    /// <summary>
    /// The tool object that follows the cursor; null when nothing is held, and set to null when a
    /// tool finishes so dragging stops.
    /// </summary>
    GameObject selectedItem;
    GameObject body;
    bool shampooSelected;
	private bool showerSelected;
	private bool showerUsed;
	private bool towelSelected;
	private bool towelUsed;
	private bool dryerSelected;
	private bool dryerUsed;
	/// <summary>
	/// Counts frames the dryer has spent over rectForDryer; it is never reset, so frames from
	/// separate drags add up toward 100.
	/// </summary>
	private int countIntersection=0;
	/// <summary>
	/// Lets the towel's fade tween start only once, even across several drags.
	/// </summary>
	public bool isFade;

    // Use this for initialization
    void Start () {
        // Fixes the camera to a 2:3 width-to-height ratio whatever the screen shape.
        Camera.main.aspect = 0.6666667f;
        // Shampoo drops are counted on the shared GameManager, so the count is cleared here at
        // scene start.
        GameManager.Instance.i_shampoDrop = 0;
        // A selectCharacter of 1 keeps body1 and hides body2, and any other value does the
        // reverse; both branches collect the same 112 layers.
        if (CharacterSelectionScene.selectCharacter == 1)
        {
            body = GameObject.Find("body1");
            GameObject.Find("body2").SetActive(false);
            for (int i = 0; i < 112; i++)
            {
                
                    ListofShampooLayer.Add(GameObject.Find("shampo-layer" + (i + 1)));
                
            }
        }
        else
        {
            body = GameObject.Find("body2");
            GameObject.Find("body1").SetActive(false);
            for (int i = 0; i < 112; i++)
            {
               
                    ListofShampooLayer.Add(GameObject.Find("shampo-layer" + (i + 1)));
                
            }
        }

    }

    // Update is called once per frame
    void Update () {

        // On the press frame both began and moved run, in that order, so a newly picked tool jumps
        // to the cursor at once.
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }

        if (isMouseDown)
        {
            onTouchMoved();
        }

        // Release is handled after moved in the same frame, so the last drag step still counts.
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
    }

    private bool onTouchBegan()
    {
        
        // z is cleared because ScreenToWorldPoint keeps the camera's depth, which would miss the
        // flat sprites' bounds.
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        wp.z = 0;
        // The next button reacts only once the dryer is done and its renderer is shown; the scene
        // load waits one second so the sound and particles can play.
        if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains(wp) && btnNext.GetComponent<SpriteRenderer>().enabled && dryerUsed)
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            Invoke("goToNextScene", 1f);
        }

        // A tool is picked up only when the press is inside its button and the tool isn't used
        // yet. Shower, towel and dryer also need their button Animator enabled, which the previous
        // tool turns on when it finishes.
        if (btnShampoo.GetComponent<SpriteRenderer>().bounds.Contains(wp) && !shampooUsed)
        {
            shampooSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            // The button is hidden and a separate tool sprite is shown and dragged in its place.
            btnShampoo.GetComponent<SpriteRenderer>().enabled = false;
            btnShampoo.GetComponent<Animator>().enabled = false;
            GameObject.Find("shampo").GetComponent<SpriteRenderer>().enabled = true;
            savedPosition = btnShampoo.transform.position;
            // This second assignment wins, so the return point is the tool object's position
            // rather than the button's.
            savedPosition = GameObject.Find("shampo").transform.position;
            selectedItem = GameObject.Find("shampo");
        }

        if (btnShower.GetComponent<SpriteRenderer>().bounds.Contains(wp) && btnShower.GetComponent<Animator>().enabled && !showerUsed)
        {
            showerSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            // Water sound and particles start on pick-up and are stopped on release or on
            // completion.
            GameObject.Find("showerSound").GetComponent<AudioSource>().Play();
            GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
            btnShower.GetComponent<SpriteRenderer>().enabled = false;
            btnShower.GetComponent<Animator>().enabled = false;
            GameObject.Find("shower").GetComponent<SpriteRenderer>().enabled = true;
            savedPosition = btnShower.transform.position;
            savedPosition = GameObject.Find("shower").transform.position;
            selectedItem = GameObject.Find("shower");
        }

		if(btnTowel.GetComponent<SpriteRenderer>().bounds.Contains(wp) && btnTowel.GetComponent<Animator>().enabled && !towelUsed)
		{
			towelSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			btnTowel.GetComponent<SpriteRenderer>().enabled = false;
			btnTowel.GetComponent<Animator>().enabled = false;
			GameObject.Find("towel").GetComponent<SpriteRenderer>().enabled = true;
			savedPosition = btnTowel.transform.position;
			savedPosition = GameObject.Find("towel").transform.position;

			selectedItem = GameObject.Find("towel");

		}
		if(btnDryer.GetComponent<SpriteRenderer>().bounds.Contains(wp) && btnDryer.GetComponent<Animator>().enabled && !dryerUsed)
		{
			dryerSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			GameObject.Find("DryerSound").GetComponent<AudioSource>().Play();
			btnDryer.GetComponent<SpriteRenderer>().enabled = false;
			btnDryer.GetComponent<Animator>().enabled = false;
			GameObject.Find("dryer").GetComponent<SpriteRenderer>().enabled = true;

			savedPosition = btnDryer.transform.position;
			savedPosition = GameObject.Find("dryer").transform.position;
			selectedItem = GameObject.Find("dryer");

		}

        // Returns true in every case; Update ignores the result.
        return true;
    }

    void goToNextScene()
    {
        // Loads by scene name, so a scene called SpaScene2 must be in the build.
        SceneManager.LoadScene("SpaScene2");
    }

    private void onTouchMoved()
    {

        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        wp.z = 0;
        // Nothing moves and no progress is tracked unless a tool is held.
        if (selectedItem != null)
        {
            
                selectedItem.transform.position = wp;
                // Each shampoo layer under the held shampoo that is still hidden shows and counts
                // one drop; the shower later washes the layers off.
                if (shampooSelected && !shampooUsed)
                {
                    foreach (GameObject layer in ListofShampooLayer)
                    {
                        if (!layer.GetComponent<SpriteRenderer>().enabled && selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(layer.transform.position))
                        {
                            layer.GetComponent<SpriteRenderer>().enabled = true;
                            GameManager.Instance.i_shampoDrop++;
                        }
                    }
                }
                // With 112 layers, 108 revealed drops finish the shampoo, so a few layers may stay
                // hidden. The selection is then cleared, the button is shown without animation,
                // and the shower's Animator is enabled to unlock it.
                if (shampooSelected && !shampooUsed && GameManager.Instance.i_shampoDrop >= 108)
                {
                    shampooUsed = true;
                    selectedItem = null;
                    GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
                    GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                    btnShampoo.GetComponent<SpriteRenderer>().enabled = true;
                    btnShampoo.GetComponent<Animator>().enabled = false;
                    GameObject.Find("shampo").GetComponent<SpriteRenderer>().enabled = false;
                    btnShower.GetComponent<Animator>().enabled = true;
                }

				if (showerSelected&& !showerUsed)
				{
					
					// Each layer under the shower loses 0.02 alpha per frame, whether or not the
					// shampoo revealed it, and water-drops gains 0.02 for each such layer. A layer
					// starting at alpha 1 needs about 50 frames of overlap to reach zero and leave
					// the list.
					for (int i = 0; i < ListofShampooLayer.Count; i++)
					{
						GameObject layer = ListofShampooLayer[i];
						if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(layer.transform.position)) {
							// Building a new Color of (1, 1, 1, a) also resets the sprite's tint
							// to white.
							GameObject.Find ("water-drops").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("water-drops").GetComponent<SpriteRenderer> ().color.a + 0.02f);
							layer.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, layer.GetComponent<SpriteRenderer> ().color.a - 0.02f);
							if (layer.GetComponent<SpriteRenderer> ().color.a <= 0) {
								ListofShampooLayer.Remove (layer);
								// The shower finishes only when every layer is gone and
								// water-drops is fully opaque; it then unlocks the towel the same
								// way the shampoo unlocked the shower.
								if (ListofShampooLayer.Count == 0) {
									if (GameObject.Find ("water-drops").GetComponent<SpriteRenderer> ().color.a >= 1) {
										showerUsed = true;
										selectedItem = null;
										GameObject.Find ("showerSound").GetComponent<AudioSource> ().Stop ();
										GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
										GameObject.Find ("sparkle").GetComponent<AudioSource> ().Play ();
										GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();

										btnShower.GetComponent<SpriteRenderer> ().enabled = true;
										btnShower.GetComponent<Animator> ().enabled = false;
										GameObject.Find ("shower").GetComponent<SpriteRenderer> ().enabled = false;
										btnTowel.GetComponent<Animator> ().enabled = true;
									}
								}
							}
						}
					
					}
				}
		// The first time the towel covers water-drops, a five-second fade to zero alpha starts and
		// runs on its own even if the towel moves away. The towel finishes on a later frame when
		// it is over water-drops and the alpha has reached zero, which unlocks the dryer.
		if(towelSelected &&!towelUsed)
		{
			Debug.Log("start condition");
			if(selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("water-drops").transform.position) )
			{
				if(!isFade)
				{
					isFade= true;
					GameObject.Find ("water-drops").GetComponent<SpriteRenderer> ().DOFade (0, 5);
				}

				Debug.Log ("true condition");
				if(GameObject.Find ("water-drops").GetComponent<SpriteRenderer> ().color.a <= 0)
				{
					towelUsed = true;
					selectedItem = null;
					GameObject.Find ("sparkle").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		
					btnTowel.GetComponent<SpriteRenderer> ().enabled = true;
					btnTowel.GetComponent<Animator> ().enabled = false;
					GameObject.Find ("towel").GetComponent<SpriteRenderer> ().enabled = false;
					btnDryer.GetComponent<Animator> ().enabled = true;

				}
			}
		}
		// Each frame the dryer covers rectForDryer adds one to the count; at exactly 100 it
		// finishes, stops its sound and shows the next button.
		if(dryerSelected && !dryerUsed)
		{
			if(selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("rectForDryer").transform.position) )
			{
				countIntersection++;
				Debug.Log("countIntersection"+countIntersection);
				if(countIntersection == 100)
				{
					dryerUsed = true;
					selectedItem = null;
					GameObject.Find ("DryerSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("sparkle").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();

					btnDryer.GetComponent<SpriteRenderer> ().enabled = true;
					btnDryer.GetComponent<Animator> ().enabled = false;
					GameObject.Find ("dryer").GetComponent<SpriteRenderer> ().enabled = false;
					btnNext.GetComponent<SpriteRenderer>().enabled = true;
				}
			}
		}
        }
    }

    private void onTouchEnded()
    {
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        wp.z = 0;
        // Releasing an unfinished tool restores its button and animation, hides the tool sprite,
        // moves both back to savedPosition and clears the selection so it can be picked up again.
        // A finished tool was already let go in onTouchMoved.
        if(shampooSelected && !shampooUsed)
        {
            shampooSelected = false;

			btnShampoo.GetComponent<SpriteRenderer>().enabled = true;
			btnShampoo.GetComponent<Animator>().enabled = true;
			GameObject.Find("shampo").GetComponent<SpriteRenderer>().enabled = false;
			btnShampoo.transform.position = savedPosition;
			GameObject.Find("shampo").transform.position = savedPosition;
			selectedItem = null;
			
		}

		// The shower also stops its water sound and particles on release.
		if (showerSelected && !showerUsed)
		{
			showerSelected = false;
			btnShower.GetComponent<SpriteRenderer>().enabled = true;
			btnShower.GetComponent<Animator>().enabled = true;
			GameObject.Find("shower").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("showerSound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();

			btnShower.transform.position = savedPosition;
			GameObject.Find("shower").transform.position = savedPosition;
			selectedItem = null;

		}

		if (towelSelected && !towelUsed)
		{
			towelSelected = false;
			btnTowel.GetComponent<SpriteRenderer>().enabled = true;
			btnTowel.GetComponent<Animator>().enabled = true;
			GameObject.Find("towel").GetComponent<SpriteRenderer>().enabled = false;

			btnTowel.transform.position = savedPosition;
			GameObject.Find("towel").transform.position = savedPosition;
			selectedItem = null;

		}
		if(dryerSelected && !dryerUsed)
		{
			dryerSelected = false;
			// The dryer sound started at pick-up is stopped here.
			GameObject.Find ("DryerSound").GetComponent<AudioSource> ().Stop ();
			btnDryer.GetComponent<SpriteRenderer>().enabled = true;
			btnDryer.GetComponent<Animator>().enabled = true;
			GameObject.Find("dryer").GetComponent<SpriteRenderer>().enabled = false;

			btnDryer.transform.position = savedPosition;
			GameObject.Find("dryer").transform.position = savedPosition;
			selectedItem = null;
		}
    }
}
