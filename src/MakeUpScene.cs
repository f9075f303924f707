/*
 * Runs a dress-up and makeup scene driven by mouse clicks. Start shows one of three hair sprites
 * based on HairSelectionScene.hairSelection, and Update sends button presses and releases to the
 * touch handlers and fades in any makeup layer whose flag is set. Tapping a category button opens
 * that item grid and sets stop so no other category can open; the public show methods then load
 * sprites by index and arm the matching apply button. Pressing an armed apply button starts a
 * looping tween and sets a b_ flag, which Update clears once the layer is opaque. When all five
 * used flags are true, a release shows btnNext, which loads LoadingScene after 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MakeUpScene : MonoBehaviour
{
    /// <summary>
    /// True from the press frame to the release frame; while it is set, Update calls onTouchMoved
    /// every frame.
    /// </summary>
    bool isMouseDown = false;
    public GameObject btnNext;
    public GameObject btnDress;
    public GameObject btnEyeShade;
    public GameObject btnCheekShade;
    public GameObject btnLipstic;
    public GameObject btnNecklace;
    /// <summary>
    /// Each b_ flag is set by onTouchBegan when an apply button is pressed and cleared by Update
    /// once that sprite's alpha reaches 1; the "2" flags drive the second eye and cheek layers.
    /// </summary>
    public bool b_lipstick = false;
    public bool b_eyeShade = false;
    public bool b_cheekShade = false;
    public bool b_eyeShade2 = false;
    public bool b_cheekShade2 = false;
    public GameObject dressGrid;
    public GameObject eyeShadeGrid;
    public GameObject cheekShadeGrid;
    public GameObject lipsticGrid;
    public GameObject necklaceGrid;
    /// <summary>
    /// Each show method uses its argument as an index into these arrays, so an index past the end
    /// of any array it reads throws.
    /// </summary>
    public Sprite[] arrDress;
    /// <summary>
    /// showEyeShade reads arrBrush, arrEyeShades and arrEyeShades2 with the same index, so these
    /// three arrays must have matching order and length.
    /// </summary>
    public Sprite[] arrBrush;
    /// <summary>
    /// showCheeksShade likewise reads arrCheekBrush, arrCheekShades and arrCheekShades2 with one
    /// index.
    /// </summary>
    public Sprite[] arrCheekBrush;
    public Sprite[] arrLipstic;
    public Sprite[] arrNecklace;
    public Sprite[] arrEyeShades;
    public Sprite[] arrEyeShades2;
    public Sprite[] arrCheekShades;
    public Sprite[] arrCheekShades2;
    /// <summary>
    /// Indexed by selectedLipstic when lipstick is applied, so its order must match arrLipstic.
    /// </summary>
    public Sprite[] arrLips;
    bool touchEnable = false;
    /// <summary>
    /// onTouchEnded shows btnNext only when all five of these flags are true; eyeShadeUsed and
    /// cheekShadeUsed become true only on the second application of their layer.
    /// </summary>
    bool dressUsed = false;
    bool eyeShadeUsed = false;
    bool cheekShadeUsed = false;
    bool lipsticUsed = false;
    bool necklaceUsed = false;
    public GameObject eyeButtonOff,eyeButtonOn,lipsticButtonOff,lipsticButtonOn,cheekButtonOff,cheekButtonOn;
    /// <summary>
    /// Starts at 1 and is incremented by Update when the first cheek layer finishes; any value
    /// other than 1 sends the next press to the second layer. For example, the first press fades
    /// cheek-shade and the count becomes 2, then the next press fades cheek-shade2 and sets
    /// cheekShadeUsed.
    /// </summary>
    public int cheekBtnCount = 1;
    /// <summary>
    /// Works the same way as cheekBtnCount, but for eyeShade and eyeShade2.
    /// </summary>
    public int eyeShadeBtnCount = 1;
    /// <summary>
    /// A static, so it keeps its value across scene loads; showLipstic writes it and the lipstick
    /// apply branch reads it.
    /// </summary>
    public static int selectedLipstic = 0;
    private Vector3 location;
    /// <summary>
    /// True while a category grid is open, which blocks taps on every category button. It is
    /// cleared by showDress, by showNecklace, or by stopIt when a tween finishes.
    /// </summary>
    public bool stop = false;
    // Use this for initialization
    void Start()
    {
        // Forces a 2:3 width-to-height aspect on the main camera, whatever the screen shape.
        Camera.main.aspect = 2.0f / 3.0f;
        // Public fields can arrive serialized with other values, so the flags are reset here to
        // stop any layer fading in at start.
        b_lipstick = false;
        b_eyeShade = false;
        b_cheekShade = false;
        b_eyeShade2 = false;
        b_cheekShade2 = false;
        GameObject.Find("character").transform.position = new Vector3(0.03f,-5.4f,0f);
        // The lips start fully transparent so the lipstick fade in Update has a full range to
        // cover.
        GameObject.Find("lips").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // A value of 1 or 2 picks hair1 or hair2; any other value, including 0, shows hair3.
        if(HairSelectionScene.hairSelection == 1)
        {
            GameObject.Find("hair1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hair2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hair3").GetComponent<SpriteRenderer>().enabled = false;
        }
        else if(HairSelectionScene.hairSelection == 2)
        {
            GameObject.Find("hair1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hair2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hair3").GetComponent<SpriteRenderer>().enabled = false;
        }
        else
        {
            GameObject.Find("hair1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hair2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hair3").GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The press is handled before the move check and the release after it, so a click that
        // goes down and up in the same frame still runs both handlers in order.
        if (Input.GetMouseButtonDown(0))
        {
            this.isMouseDown = true;
            onTouchBegan();
        }
        if (this.isMouseDown)
        {
            onTouchMoved();
        }

        //*********************
        //check if Mouse is up
        //*********************
        if (Input.GetMouseButtonUp(0))
        {
            this.isMouseDown = false;
            onTouchEnded();
        }

        // The alpha rises by 0.002 per frame while lips1 fades out at the same rate. From 0 it
        // reaches 1 after about 500 frames, roughly 8 seconds at 60 frames per second, so the
        // length depends on the frame rate.
        if (b_lipstick == true)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("lips").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("lips1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("lips1").GetComponent<SpriteRenderer>().color.a - 0.002f);
            if (GameObject.Find("lips").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                b_lipstick = false;
                // The tween's oncomplete calls stopIt on this object, which clears stop and
                // reopens the category buttons.
                iTween.MoveTo(GameObject.Find("robort_for_lipstic"), iTween.Hash("x", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "stopIt", "OnCompleteTarget", gameObject));
                print("done");
            }
        }

        // The first eye layer parks the helper at x 3.35 rather than moving it away, and it
        // re-enables the off button and its Animator so the second layer can be applied. It does
        // not call stopIt, so stop stays set.
        if (b_eyeShade == true)
        {
            GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().color.a + 0.002f);
            if (GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                b_eyeShade = false;
                iTween.MoveTo(GameObject.Find("robort_for_eyeShade"), iTween.Hash("x", 3.35f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                print("done");
                eyeButtonOff.GetComponent<SpriteRenderer>().enabled = true;
                eyeButtonOn.GetComponent<SpriteRenderer>().enabled = false;
                eyeButtonOff.GetComponent<Animator>().enabled = true;
                // Moving this count off 1 sends the next eye-button press to the eyeShade2 branch
                // in onTouchBegan.
                eyeShadeBtnCount++;
            }
        }

        // The second eye layer ends the eye step: the helper moves to x 10 and stopIt runs when
        // that tween completes.
        if (b_eyeShade2 == true)
        {
            GameObject.Find("eyeShade2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("eyeShade2").GetComponent<SpriteRenderer>().color.a + 0.002f);
            if (GameObject.Find("eyeShade2").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                b_eyeShade2 = false;
                iTween.MoveTo(GameObject.Find("robort_for_eyeShade"), iTween.Hash("x", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "stopIt", "OnCompleteTarget", gameObject));
                print("done");
            }
        }

        // The first cheek layer works like the first eye layer: the helper is parked, the off
        // sprite comes back and the count advances.
        if (b_cheekShade == true)
        {
            GameObject.Find("cheek-shade").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("cheek-shade").GetComponent<SpriteRenderer>().color.a + 0.002f);
            if (GameObject.Find("cheek-shade").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                b_cheekShade = false;
                iTween.MoveTo(GameObject.Find("robort_for_cheekShade"), iTween.Hash("x", 3.46f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                print("done");
                cheekButtonOff.GetComponent<SpriteRenderer>().enabled = true;
                cheekButtonOn.GetComponent<SpriteRenderer>().enabled = false;
                cheekBtnCount++;
            }
        }


        // The second cheek layer ends the cheek step, with stopIt called from the tween's
        // oncomplete.
        if (b_cheekShade2 == true)
        {
            GameObject.Find("cheek-shade2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("cheek-shade2").GetComponent<SpriteRenderer>().color.a + 0.002f);
            if (GameObject.Find("cheek-shade2").GetComponent<SpriteRenderer>().color.a >= 1)
            {
                b_cheekShade2 = false;
                iTween.MoveTo(GameObject.Find("robort_for_cheekShade"), iTween.Hash("x", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "stopIt", "OnCompleteTarget", gameObject));
                    print("done");
                }
        }
    }

    //*****************
    //FUNCTIONS
    //*****************
    private bool onTouchBegan()
    {
        
        var position = Input.mousePosition;
        // The screen point becomes a world point, and z is zeroed so the bounds.Contains checks
        // test the plane the sprites lie in.
        position = Camera.main.ScreenToWorldPoint(position);
        position.z = 0;
        // This is true only when stop is false, so while a grid is open every category button is
        // ignored.
        if(!stop == true)
        {
            // In this else-if chain only the first button whose bounds contain the point is
            // handled. A button also needs its Animator enabled, and every branch turns that
            // Animator off. Nothing in this class turns it back on, so each category opens at most
            // once.
            if (btnDress.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnDress.GetComponent<Animator>().enabled == true)
            {
                stop = true;
                touchEnable = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").transform.position = position;
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                dressGrid.SetActive(true);
                btnDress.GetComponent<Animator>().enabled = false;
                eyeShadeGrid.SetActive(false);
                cheekShadeGrid.SetActive(false);
                lipsticGrid.SetActive(false);
                necklaceGrid.SetActive(false);
            }
            else if (btnCheekShade.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnCheekShade.GetComponent<Animator>().enabled == true)
            {
                stop = true;
                touchEnable = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").transform.position = position;
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                btnCheekShade.GetComponent<Animator>().enabled = false;
                cheekShadeGrid.SetActive(true);
                dressGrid.SetActive(false);
                eyeShadeGrid.SetActive(false);
                lipsticGrid.SetActive(false);
                necklaceGrid.SetActive(false);
            }
            else if (btnEyeShade.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnEyeShade.GetComponent<Animator>().enabled == true)
            {
                stop = true;
                touchEnable = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").transform.position = position;
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                btnEyeShade.GetComponent<Animator>().enabled = false;
                eyeShadeGrid.SetActive(true);
                dressGrid.SetActive(false);
                cheekShadeGrid.SetActive(false);
                lipsticGrid.SetActive(false);
                necklaceGrid.SetActive(false);
            }
            else if (btnLipstic.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnLipstic.GetComponent<Animator>().enabled == true)
            {
                stop = true;
                touchEnable = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").transform.position = position;
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                lipsticGrid.SetActive(true);
                btnLipstic.GetComponent<Animator>().enabled = false;
                dressGrid.SetActive(false);
                eyeShadeGrid.SetActive(false);
                cheekShadeGrid.SetActive(false);
                necklaceGrid.SetActive(false);
            }
            else if (btnNecklace.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnNecklace.GetComponent<Animator>().enabled == true)
            {
                stop = true;
                touchEnable = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").transform.position = position;
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                necklaceGrid.SetActive(true);
                btnNecklace.GetComponent<Animator>().enabled = false;
                eyeShadeGrid.SetActive(false);
                cheekShadeGrid.SetActive(false);
                lipsticGrid.SetActive(false);
                dressGrid.SetActive(false);
            }
        }
        
        // The eye apply button only works after showEyeShade has enabled its Animator. While the
        // count is 1 a press starts the first layer without setting eyeShadeUsed, so the button
        // stays usable for the second layer.
        if (eyeShadeBtnCount == 1)
        {
            if (eyeButtonOff.GetComponent<SpriteRenderer>().bounds.Contains(position) && eyeButtonOff.GetComponent<Animator>().enabled == true && eyeShadeUsed == false)
            {
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                eyeButtonOff.GetComponent<SpriteRenderer>().enabled = false;
                eyeButtonOn.GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("robort_for_eyeShade"), iTween.Hash("x", 4.1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                b_eyeShade = true;
                Debug.Log("here_1");
            }
         
        }
        else
        {
            // The second press sets eyeShadeUsed first, which rules out any further eye
            // application.
            if (eyeButtonOff.GetComponent<SpriteRenderer>().bounds.Contains(position) && eyeButtonOff.GetComponent<Animator>().enabled == true && eyeShadeUsed == false)
            {
                eyeShadeUsed = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                eyeButtonOff.GetComponent<SpriteRenderer>().enabled = false;
                eyeButtonOn.GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("robort_for_eyeShade"), iTween.Hash("x", 2.81f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                b_eyeShade2 = true;
                Debug.Log("here_1");
            }
        }

        // Cheek application follows the same two-step pattern as the eye branch above.
        if (cheekBtnCount == 1)
        {
     
            if (cheekButtonOff.GetComponent<SpriteRenderer>().bounds.Contains(position) && cheekButtonOff.GetComponent<Animator>().enabled == true && cheekShadeUsed == false)
            {
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                cheekButtonOff.GetComponent<SpriteRenderer>().enabled = false;
                cheekButtonOn.GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("robort_for_cheekShade"), iTween.Hash("x", 3.96f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                b_cheekShade = true;
                Debug.Log("here_1");
            }
        }
        else
        {
            if (cheekButtonOff.GetComponent<SpriteRenderer>().bounds.Contains(position) && cheekButtonOff.GetComponent<Animator>().enabled == true && cheekShadeUsed == false)
            {
                cheekShadeUsed = true;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                cheekButtonOff.GetComponent<SpriteRenderer>().enabled = false;
                cheekButtonOn.GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("robort_for_cheekShade"), iTween.Hash("x", 2.65f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                b_cheekShade2 = true;
                Debug.Log("here_2");
            }
        }



        // Lipstick is a single step: it is marked used at once, and the sprite for the fade is
        // picked from arrLips.
        if (lipsticButtonOff.GetComponent<SpriteRenderer>().bounds.Contains(position) && lipsticButtonOff.GetComponent<Animator>().enabled == true && lipsticUsed == false)
        {
            lipsticUsed = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            lipsticGrid.SetActive(false);
            lipsticButtonOff.GetComponent<SpriteRenderer>().enabled = false;
            lipsticButtonOn.GetComponent<SpriteRenderer>().enabled = true;
            // Relies on selectedLipstic having been set by showLipstic; arrLips must be indexed in the same
            // order as arrLipstic.
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = arrLips[selectedLipstic];
            iTween.MoveTo(GameObject.Find("robort_for_lipstic"), iTween.Hash("x", 3.34f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            b_lipstick = true;
        }

        // btnNext is only hit-tested once onTouchEnded has enabled its renderer. Every tap on it
        // schedules another goToNextScene call 1.5 seconds later.
        if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains(position) && btnNext.GetComponent<SpriteRenderer>().enabled == true)
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").transform.position = position;
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
            Invoke("goToNextScene", 1.5f);
        }

        return true;
    }


    /// <summary>
    /// Runs after a delay through Invoke. It sets LoadingScene.SceneNumber to 12 before loading
    /// LoadingScene in Single mode, so the value is already in place when that scene starts.
    /// </summary>
    void goToNextScene()
    {
        GameObject.Find("character").transform.position = new Vector3(-19.87f, -1.62f, 0f);
        GameObject.Find("power_05").GetComponent<ParticleSystem>().Stop();
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }

    /// <summary>
    /// The tween's oncomplete callback, reached by name through the OnCompleteTarget argument. It
    /// reopens the category buttons after the lipstick step or after the second eye or cheek layer.
    /// </summary>
    void stopIt()
    {
        stop = false;
        touchEnable = false;
    }

    /// <summary>
    /// A dress is finished in one call: the sprite is set, sparkle effects play at the dress
    /// position, dressUsed is marked and stop is cleared directly. Nothing here hides dressGrid.
    /// </summary>
    public void showDress(int dress)
    {
        GameObject.Find("dress").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("dress").GetComponent<SpriteRenderer>().sprite = arrDress[dress];
        GameObject.Find("Gud").transform.position = GameObject.Find("dress").transform.position;
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
        dressUsed = true;
        touchEnable = false;
        stop = false;
    }

    /// <summary>
    /// One index picks the brush sprite and both cheek layer sprites. Enabling the Animator of
    /// cheekButtonOff arms the apply branch, which checks for it. stop is left set until the second
    /// cheek layer finishes.
    /// </summary>
    public void showCheeksShade(int cheekBrush)
    {
        GameObject.Find("cheek-brush").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("cheek-brush").GetComponent<SpriteRenderer>().sprite = arrCheekBrush[cheekBrush];
        GameObject.Find("cheek-shade").GetComponent<SpriteRenderer>().sprite = arrCheekShades[cheekBrush];
        GameObject.Find("cheek-shade2").GetComponent<SpriteRenderer>().sprite = arrCheekShades2[cheekBrush];
        iTween.MoveTo(GameObject.Find("robort_for_cheekShade"), iTween.Hash("x", 4.73f, "y", -0.04f, "time", 1f, "Easetype", iTween.EaseType.linear));
        cheekButtonOff.GetComponent<Animator>().enabled = true;
        cheekShadeGrid.SetActive(false);

    }

    /// <summary>
    /// Sets up the eye step the same way showCheeksShade sets up the cheek step.
    /// </summary>
    public void showEyeShade(int brush)
    {
        GameObject.Find("brush").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("brush").GetComponent<SpriteRenderer>().sprite = arrBrush[brush];
        GameObject.Find("eyeShade").GetComponent<SpriteRenderer>().sprite = arrEyeShades[brush];
        GameObject.Find("eyeShade2").GetComponent<SpriteRenderer>().sprite = arrEyeShades2[brush];
        iTween.MoveTo(GameObject.Find("robort_for_eyeShade"), iTween.Hash("x", 4.5f, "y", 0.92f, "time", 1f, "Easetype", iTween.EaseType.linear));
        eyeButtonOff.GetComponent<Animator>().enabled = true;
        eyeShadeGrid.SetActive(false);
    }

    /// <summary>
    /// The chosen index is also saved in selectedLipstic, because the later lipstick press chooses
    /// the matching lips sprite from arrLips.
    /// </summary>
    public void showLipstic(int lipstic)
    {
        GameObject.Find("lipstic").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("lipstic").GetComponent<SpriteRenderer>().sprite = arrLipstic[lipstic];
        selectedLipstic = lipstic;
        iTween.MoveTo(GameObject.Find("robort_for_lipstic"), iTween.Hash("x", 4.14f, "y",-0.41f, "time", 1f, "Easetype", iTween.EaseType.linear));
        lipsticButtonOff.GetComponent<Animator>().enabled = true;
        lipsticGrid.SetActive(false);
    }

    /// <summary>
    /// Like showDress, a necklace finishes its step in one call and clears stop.
    /// </summary>
    public void showNecklace(int necklace)
    {
        GameObject.Find("necklace").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("necklace").GetComponent<SpriteRenderer>().sprite = arrNecklace[necklace];
        GameObject.Find("Gud").transform.position = GameObject.Find("necklace").transform.position;
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
        necklaceUsed = true;
        touchEnable = false;
        stop = false;
    }

    private void onTouchMoved()
    {
        var position = Input.mousePosition;
        
        position = Camera.main.ScreenToWorldPoint(position);
        position.z = 0;
    }

    /// <summary>
    /// The completion check runs on every release, so btnNext appears on the first release after
    /// the fifth used flag is set. Nothing here hides it again.
    /// </summary>
    void onTouchEnded()
    {
        var position = Input.mousePosition;
        position = Camera.main.ScreenToWorldPoint(position);
        position.z = 0;
        if (dressUsed == true && eyeShadeUsed == true && cheekShadeUsed == true && lipsticUsed == true && necklaceUsed == true)
        {
            btnNext.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
