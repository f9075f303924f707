/*
 * Runs a drag-and-drop spa scene in which four tools must be used in a fixed order: soap, shower,
 * towel, then steamer. Update turns the mouse button state into calls to onTouchBegan,
 * onTouchMoved and onTouchEnded. Pressing an unlocked tool button hides the button and shows a
 * matching object that follows the pointer; that object is held in selectedItem. While the object
 * overlaps a target, each frame fades body layers or counts up until the step completes, and
 * completing a step unlocks the next tool by enabling its Animator. Releasing before completion
 * puts the tool back, and after the steamer a Next button schedules the move to the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpaScene2 : MonoBehaviour {

    //---------usercode starts-----------

    private bool isMouseDown;
    public GameObject btnSoap;
    public GameObject btnShower;
    public GameObject btnTowel;
    public GameObject btnSteamer;

    /// <summary>
    /// Position of the pressed tool button, recorded in onTouchBegan and written back in
    /// onTouchEnded when the step is left unfinished.
    /// </summary>
    Vector3 savedPosition;
    /// <summary>
    /// The draggable object of the current tool, moved to the pointer each frame. It is null when
    /// nothing is picked up and is set back to null when a step completes, which stops any further
    /// effects until the next press.
    /// </summary>
    GameObject selectedItem;
    public GameObject btnNext;
    private GameObject body;

    /// <summary>
    /// Selected means the tool was picked up; Used means its step is done. Neither flag is reset in
    /// this class, so a finished step stays finished, and onTouchEnded skips it because its Used
    /// flag is true.
    /// </summary>
    bool soapSelected = false, soapUsed = false;
    bool showerSelected = false, showerUsed = false;
    bool towelSelected = false, towelUsed = false;
    bool steamerSelected = false, steamerUsed = false;

    //---------usercode ends-----------

    int countIntersection = 0;
	
	void Start () {
        //---------usercode starts-----------

        Camera.main.aspect = 2.0f / 3.0f;

        // Any value other than 1 selects body2. Each body is found before the other one is
        // deactivated, because GameObject.Find returns only active objects.
        if (CharacterSelectionScene.selectCharacter == 1)
        {
            body = GameObject.Find("body1");
            GameObject.Find("body2").SetActive(false);
        }
        else
        {
            body = GameObject.Find("body2");
            GameObject.Find("body1").SetActive(false);
        }

        //---------usercode ends-----------
    }
	
	// Update is called once per frame
	void Update () {
        //---------usercode starts-----------

        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }
        // This is checked after the press branch, so onTouchMoved also runs on the press frame and
        // puts the picked-up item under the pointer at once. A press and a release in the same
        // frame run all three handlers in order.
        if (isMouseDown == true)
        {
            onTouchMoved();
        }
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }

        //---------usercode ends-----------
    }

    //---------usercode starts-----------

    private bool onTouchBegan()
    {
        // z is zeroed so the point can fall inside the flat sprite bounds tested below; the
        // dragged items are also placed at this z.
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;
        // Next responds only when its sprite is shown and the steamer step is done. The scene
        // change is delayed one second, during which the click sound and both particle effects
        // play.
        if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && btnNext.GetComponent<SpriteRenderer>().enabled == true && steamerUsed == true)
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            Invoke("goToNextScene", 1.0f);
        }
        // Soap has no Animator check, so it can be picked up from the start. Each later tool also
        // needs its Animator enabled, and completing the previous step enables it.
        if (btnSoap.GetComponent<SpriteRenderer>().bounds.Contains(touchPos))
        {
            if (soapUsed == false)
            {
                // Picking up hides the button and shows the separate soap object; that object is
                // what moves and what is tested for overlap.
                soapSelected = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                btnSoap.GetComponent<SpriteRenderer>().enabled = false;
                btnSoap.GetComponent<Animator>().enabled = false;
                GameObject.Find("soap").GetComponent<SpriteRenderer>().enabled = true;
                savedPosition = btnSoap.transform.position;
                selectedItem = GameObject.Find("soap");
            }
        }
        if (btnShower.GetComponent<SpriteRenderer>().bounds.Contains(touchPos))
        {
            if (btnShower.GetComponent<Animator>().enabled && showerUsed == false)
            {
                showerSelected = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                // The shower sound and particles start on pickup and are stopped either on
                // completion or on early release.
                GameObject.Find("showerSound").GetComponent<AudioSource>().Play();
                GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
                btnShower.GetComponent<SpriteRenderer>().enabled = false;
                btnShower.GetComponent<Animator>().enabled = false;
                GameObject.Find("shower").GetComponent<SpriteRenderer>().enabled = true;
                savedPosition = btnShower.transform.position;
                selectedItem = GameObject.Find("shower");
            }
        }
        if (btnTowel.GetComponent<SpriteRenderer>().bounds.Contains(touchPos))
        {
            if (btnTowel.GetComponent<Animator>().enabled && towelUsed == false)
            {
                towelSelected = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                btnTowel.GetComponent<SpriteRenderer>().enabled = false;
                btnTowel.GetComponent<Animator>().enabled = false;
                GameObject.Find("towel").GetComponent<SpriteRenderer>().enabled = true;
                savedPosition = btnTowel.transform.position;
                selectedItem = GameObject.Find("towel");
            }
        }
        if (btnSteamer.GetComponent<SpriteRenderer>().bounds.Contains(touchPos))
        {
            if (btnSteamer.GetComponent<Animator>().enabled && steamerUsed == false)
            {
                steamerSelected = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("SteamMobile").GetComponent<ParticleSystem>().Play();
                btnSteamer.GetComponent<SpriteRenderer>().enabled = false;
                btnSteamer.GetComponent<Animator>().enabled = false;
                GameObject.Find("steamer").GetComponent<SpriteRenderer>().enabled = true;
                savedPosition = btnSteamer.transform.position;
                selectedItem = GameObject.Find("steamer");
            }
        }
        return true;

    }

    /// <summary>
    /// Called through Invoke by its name, so renaming it breaks the delayed call. hairSelection 1
    /// sets SceneNumber 5, 2 sets it to 6, and any other value sets 7; LoadingScene is loaded in
    /// every case.
    /// </summary>
    void goToNextScene()
    {
        if (HairSelectionScene.hairSelection == 1)
        {
            LoadingScene.SceneNumber = 5;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (HairSelectionScene.hairSelection == 2)
        {
            LoadingScene.SceneNumber = 6;
            SceneManager.LoadScene("LoadingScene");
        }
        else
        {
            LoadingScene.SceneNumber = 7;
            SceneManager.LoadScene("LoadingScene");
        }
    }

    private void onTouchMoved()
    {
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;
        // Every branch below reads selectedItem, so all effects stop once a step completes and
        // sets it to null.
        if (selectedItem != null)
        {
            selectedItem.transform.position = touchPos;

            if (soapSelected == true && soapUsed == false)
            {
                // Each frame of overlap raises the alpha of both soap layers by 0.02 and resets
                // their colour to white. Starting from fully transparent, about 49 frames reach
                // the 0.98 threshold, though float rounding may need one more.
                if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("soapLayer").transform.position))
                {
                    GameObject.Find("soap-layer1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("soap-layer1").GetComponent<SpriteRenderer>().color.a + 0.02f);
                    GameObject.Find("soap-layer2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("soap-layer2").GetComponent<SpriteRenderer>().color.a + 0.02f);
                    if (GameObject.Find("soap-layer1").GetComponent<SpriteRenderer>().color.a >= 0.98f)
                    {
                        soapUsed = true;
                        GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                        btnSoap.GetComponent<SpriteRenderer>().enabled = true;
                        btnSoap.GetComponent<Animator>().enabled = false;
                        GameObject.Find("soap").GetComponent<SpriteRenderer>().enabled = false;
                        // Enabling the shower's Animator is what lets onTouchBegan accept a press
                        // on the shower.
                        btnShower.GetComponent<Animator>().enabled = true;
                        selectedItem = null;
                    }
                }
            }

            if (showerSelected == true && showerUsed == false)
            {
                // The shower and the towel are tested against the same soapLayer point as the
                // soap.
                if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("soapLayer").transform.position))
                {
                    // Rinsing adds water drops and removes soap at 0.02 per frame, and completion
                    // is judged on soap-layer2. Starting from a soap alpha of 0.98, that takes
                    // about 49 overlapping frames.
                    GameObject.Find("water-drops").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water-drops").GetComponent<SpriteRenderer>().color.a + 0.02f);
                    GameObject.Find("soap-layer1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("soap-layer1").GetComponent<SpriteRenderer>().color.a - 0.02f);
                    GameObject.Find("soap-layer2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("soap-layer2").GetComponent<SpriteRenderer>().color.a - 0.02f);
                    if (GameObject.Find("soap-layer2").GetComponent<SpriteRenderer>().color.a <= 0.0f)
                    {
                        showerUsed = true;
                        GameObject.Find("showerSound").GetComponent<AudioSource>().Stop();
                        GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
                        GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                        btnShower.GetComponent<SpriteRenderer>().enabled = true;
                        btnShower.GetComponent<Animator>().enabled = false;
                        GameObject.Find("shower").GetComponent<SpriteRenderer>().enabled = false;
                        btnTowel.GetComponent<Animator>().enabled = true;
                        selectedItem = null;
                    }
                }
            }
            if (towelSelected == true && towelUsed == false)
            {
                if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("soapLayer").transform.position))
                {
                    // Drying fades only the water drops and ends when their alpha reaches 0, which
                    // takes about as many frames as the shower added.
                    GameObject.Find("water-drops").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water-drops").GetComponent<SpriteRenderer>().color.a - 0.02f);
                    if (GameObject.Find("water-drops").GetComponent<SpriteRenderer>().color.a <= 0.0f)
                    {
                        towelUsed = true;
                        GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                        btnTowel.GetComponent<SpriteRenderer>().enabled = true;
                        btnTowel.GetComponent<Animator>().enabled = false;
                        GameObject.Find("towel").GetComponent<SpriteRenderer>().enabled = false;
                        btnSteamer.GetComponent<Animator>().enabled = true;
                        selectedItem = null;
                    }
                }
            }

            if (steamerSelected == true && steamerUsed == false)
            {
                if (selectedItem.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("rectForSteamer").transform.position))
                {
                    // One count per overlapping frame, so the time needed follows the frame rate;
                    // at 60 frames per second, 100 counts take about 1.7 seconds of overlap.
                    countIntersection++;
                    Debug.Log("countIntersection" + countIntersection);
                    // An equality test is enough because the counter rises by 1 and is no longer
                    // reached once selectedItem is cleared on completion.
                    if (countIntersection == 100)
                    {
                        steamerUsed = true;
                        GameObject.Find("SteamMobile").GetComponent<ParticleSystem>().Stop();
                        GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                        btnSteamer.GetComponent<SpriteRenderer>().enabled = true;
                        btnSteamer.GetComponent<Animator>().enabled = false;
                        GameObject.Find("steamer").GetComponent<SpriteRenderer>().enabled = false;
                        // Showing Next's sprite, together with steamerUsed being true, is what
                        // lets onTouchBegan accept a press on Next.
                        btnNext.GetComponent<SpriteRenderer>().enabled = true;
                        selectedItem = null;
                    }
                }
            }

        }
        
    }

    /// <summary>
    /// Only an unfinished step is rolled back: its flag is cleared, the button and its Animator
    /// come back, the dragged object is hidden and selectedItem is dropped, so the same tool can be
    /// picked up again. A completed step keeps the state set in onTouchMoved.
    /// </summary>
    private void onTouchEnded()
    {
        if (soapSelected == true && soapUsed == false)
        {
            soapSelected = false;
            btnSoap.GetComponent<SpriteRenderer>().enabled = true;
            btnSoap.GetComponent<Animator>().enabled = true;
            GameObject.Find("soap").GetComponent<SpriteRenderer>().enabled = false;
            btnSoap.transform.position = savedPosition;
            selectedItem = null;
        }
        if (showerSelected == true && showerUsed == false)
        {
            showerSelected = false;
            // The sound and particles started at pickup are stopped here so they do not keep
            // running after an early release.
            GameObject.Find("showerSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
            btnShower.GetComponent<SpriteRenderer>().enabled = true;
            btnShower.GetComponent<Animator>().enabled = true;
            GameObject.Find("shower").GetComponent<SpriteRenderer>().enabled = false;
            btnShower.transform.position = savedPosition;
            selectedItem = null;
        }
        if (towelSelected == true && towelUsed == false)
        {
            towelSelected = false;
            btnTowel.GetComponent<SpriteRenderer>().enabled = true;
            btnTowel.GetComponent<Animator>().enabled = true;
            GameObject.Find("towel").GetComponent<SpriteRenderer>().enabled = false;
            btnTowel.transform.position = savedPosition;
            selectedItem = null;
        }
        if (steamerSelected == true && steamerUsed == false)
        {
            steamerSelected = false;
            // The steam particles started at pickup stop here too, while countIntersection keeps
            // its value for the next drag.
            GameObject.Find("SteamMobile").GetComponent<ParticleSystem>().Stop();
            btnSteamer.GetComponent<SpriteRenderer>().enabled = true;
            btnSteamer.GetComponent<Animator>().enabled = true;
            GameObject.Find("steamer").GetComponent<SpriteRenderer>().enabled = false;
            btnSteamer.transform.position = savedPosition;
            selectedItem = null;
	    }
    }

    //---------usercode ends-----------
}
