/*
 * Runs a hair-colouring scene driven by mouse input and UI callbacks. One path tints the next
 * hair_ Image section with a picked colour (selectColorForHairsLayer). onMachineBtn then sets
 * GameManager.Instance.b_color, and Update grows that section's fillAmount and advances i_Coloer
 * once it is full, moving Robot between robotPos and robotEndpos entries. A second path
 * (selectColorForHairsLayer1 and nextBtnTochangeHair) tints hair_ SpriteRenderers one at a time by
 * i_color3 and moves indication-hand to the next section. Up and down buttons slide a stack of ten
 * coloured wheels so the wheel for countMoves sits in the centre, and holding the circle button
 * spins that wheel until release. Objects are looked up by name on every use, so scene object
 * names must match these strings exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class Scene_4 : MonoBehaviour
{
    /// <summary>
    /// True from a left-button press until its release; Update calls onTouchMoved every frame while
    /// it is set.
    /// </summary>
    private bool isMouseDown = false ;
    public GameObject Robot ;
    /// <summary>
    /// Palette indexed by the int passed to selectColorForHairsLayer and selectColorForHairsLayer1,
    /// so it needs an entry at every index those callbacks can pass.
    /// </summary>
    public Color32[] colrs;
    /// <summary>
    /// Robot targets indexed by GameManager.Instance.i_Coloer. Update reads indices 1 to 4 and
    /// selectColorForHairsLayer reads indices up to 12, so the array needs at least 13 entries.
    /// </summary>
    public Vector3[] robotPos;
    /// <summary>
    /// Targets for the slower robot move in onMachineBtn, also indexed by i_Coloer.
    /// </summary>
    public Vector3[] robotEndpos;
    /// <summary>
    /// onn is the sprite onMachineBtn puts on the onBtn object when the machine starts.
    /// </summary>
    public Sprite onn , off ;
    public GameObject btnUp, btnDown , btnCircle ;
    /// <summary>
    /// Only isDownClicked takes the initializer here, so the scene starts with Up usable (false)
    /// and Down locked (true), which matches the grey tint Start gives btnDown. isUpClicked and
    /// isDownClicked are per-button locks: each is set on press and cleared in the tween's
    /// OnComplete, so a second press cannot start mid-slide. btnTouchEnabled is true while the
    /// circle button is held and its wheel spins.
    /// </summary>
    public bool btnTouchEnabled, isUpClicked ,isDownClicked = true ;
    /// <summary>
    /// Index of the wheel currently centred: 0 blue, 1 green, 2 mergenta, 3 red, 4 yellow, 5 pink,
    /// 6 brown, 7 purple, 8 orange, and 9 (or any other value) gray. showRotation, onTouchEnded and
    /// both button branches all rely on this same mapping.
    /// </summary>
    public  int countMoves ;
    // Use this for initialization
    void Start ()
    {
        // Keeps the object named "character" alive across scene loads, such as the MakeUpScene
        // load in goToNextScene.
        DontDestroyOnLoad(GameObject.Find("character"));
        // Fixes the camera to a 2:3 width-to-height ratio whatever the screen shape.
        Camera.main.aspect = 0.6666667f;
        // Resets the shared counters so both colouring paths start at section 1 with no fill
        // running. GameManager.Instance is shared, so values left over from an earlier visit would
        // otherwise carry into this scene.
        GameManager.Instance.b_color = false;
        GameManager.Instance.i_Coloer = 1;
        GameManager.Instance.i_color3 = 1;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM);
        // Greys the Down button because countMoves starts at 0, where only Up can move the stack.
        btnDown.GetComponent<SpriteRenderer>().color = new Color32(84, 83, 83, 255);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Mouse button 0 is tested, so a tap on a touch screen also arrives through this path. A
        // press calls onTouchBegan and then onTouchMoved in the same frame.
        if(Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }
        if(isMouseDown)
        {
            onTouchMoved();
        }
        if(Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
        // While a fill is running, adds 0.005 to the current section's fillAmount each frame. From
        // empty that takes 200 frames, for example about 3.3 seconds at 60 frames per second.
        if (GameManager.Instance.b_color)
        {
            
            GameObject.Find("hair_" + GameManager.Instance.i_Coloer).GetComponent<Image>().fillAmount += 0.005f;
            if (GameObject.Find("hair_" + GameManager.Instance.i_Coloer).GetComponent<Image>().fillAmount >= 1)
            {
                // Advances to the next section and stops filling, so every section needs its own
                // colour pick and machine press.
                GameManager.Instance.i_Coloer+=1;
                GameManager.Instance.b_color = false;
                Debug.Log("i_Coloer"+ GameManager.Instance.i_Coloer);
                // Re-enables the Color_1 to Color_10 Button components so a colour can be picked
                // for the new section.
                for (int i = 1; i <= 10; i++)
                {
                    GameObject.Find("Color_" + i).GetComponent<Button>().enabled = true;
                }
                // The value 13 means sections 1 to 12 are all filled. The counter returns to 1,
                // and the "robot" and "main-grid" objects are hidden by name.
                if (GameManager.Instance.i_Coloer == 13)
                {
                    GameManager.Instance.i_Coloer = 1;
                    Debug.Log("scene complete");
                    GameObject.Find("robot").SetActive(false);
                    GameObject.Find("main-grid").SetActive(false);
                }
                // Moves Robot to the start position of the next section only for sections 1 to 4.
                // After the reset above, i_Coloer is 1, so this also runs then.
                if(GameManager.Instance.i_Coloer < 5)
                {
                    iTween.MoveTo(Robot, iTween.Hash("position", robotPos[GameManager.Instance.i_Coloer], "time", 0.1f, "Easetype", iTween.EaseType.linear));
                }
            }
        }
    }
    /// <summary>
    /// Plays the effects and sounds, then after 1.5 seconds replaces the scene with "MakeUpScene".
    /// The character object survives that load because of Start.
    /// </summary>
    IEnumerator goToNextScene()
    {
        GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
        GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("MakeUpScene");
    }

    /// <summary>
    /// Runs once per press. It moves the particle objects, then tests the press position against
    /// the Up, Down and circle buttons in that order. It always returns true.
    /// </summary>
    bool onTouchBegan()
    {
        // Converts the mouse position to world space. z is zeroed so the point lies in the plane
        // of the sprites, where Bounds.Contains can match them.
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;
        GameObject.Find("Liberate_02 Butterfly").transform.position = touchPos;

        // Puts the "Gud" particle object on the hair_ section matching i_color3. This works for
        // sections 1 to 11 only. For any other value, such as 12 to 14 under hairSelection 1, it
        // goes to the press point instead.
        if (GameManager.Instance.i_color3 == 1)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_1").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 2)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_2").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 3)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_3").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 4)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_4").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 5)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_5").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 6)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_6").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 7)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_7").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 8)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_8").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 9)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_9").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 10)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_10").transform.position;
        }
        else if (GameManager.Instance.i_color3 == 11)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("hair_11").transform.position;
        }
        else
            GameObject.Find("Gud").transform.position = touchPos;

        // The Up step raises countMoves by one. The wheel that was centred slides up to local y
        // 5.37 and the wheel at the new index slides to the centre (-0.05). For example, at
        // countMoves 0 a press makes it 1: blue goes up and green comes down to the centre. The
        // lock clears when the incoming wheel's tween completes.
        if (btnUp.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !isUpClicked)
        {
            isUpClicked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            btnUp.transform.DOScale(0.9f, 0.5f);
            countMoves++;
            Debug.Log("countMoves" + countMoves);
            if (countMoves == 1)
            {
                GameObject.Find("blue-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("green-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 2)
            {
                GameObject.Find("green-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("mergenta-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 3)
            {
                GameObject.Find("mergenta-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("red-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 4)
            {
                GameObject.Find("red-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("yellow-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 5)
            {
                GameObject.Find("yellow-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("pink-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 6)
            {
                GameObject.Find("pink-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("brown-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 7)
            {
                GameObject.Find("brown-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("purple-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else if (countMoves == 8)
            {
                GameObject.Find("purple-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("orange-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = false;
                });
            }
            else
            {
                GameObject.Find("orange-circle").transform.DOLocalMoveY(5.37f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("gray").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false ;
                    isUpClicked = true;
                    btnUp.GetComponent<SpriteRenderer>().color = new Color32(84, 83, 83, 255);
                    btnDown.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                });
            }
        }
        // The Down step is the mirror of Up. countMoves drops by one, the centred wheel slides
        // down to local y -4.43 and the wheel at the new index returns to the centre. For example,
        // at 9 a press makes it 8: gray goes down and orange returns.
        if (btnDown.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !isDownClicked)
        {
            isDownClicked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            btnDown.transform.DOScale(0.9f, 0.5f);
            countMoves--;
            Debug.Log("countMoves" + countMoves);
            if (countMoves == 8)
            {
                GameObject.Find("gray").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("orange-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 7)
            {
                GameObject.Find("orange-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("purple-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 6)
            {
                GameObject.Find("purple-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("brown-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 5)
            {
                GameObject.Find("brown-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("pink-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 4)
            {
                GameObject.Find("pink-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("yellow-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 3)
            {
                GameObject.Find("yellow-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("red-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 2)
            {
                GameObject.Find("red-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("mergenta-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else if (countMoves == 1)
            {
                GameObject.Find("mergenta-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("green-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isDownClicked = false;
                });
            }
            else
            {
                GameObject.Find("green-circle").transform.DOLocalMoveY(-4.430037f, 0.5f).SetEase(Ease.OutBack);
                GameObject.Find("blue-circle").transform.DOLocalMoveY(-0.05003709f, 0.5f).SetEase(Ease.OutBack).OnComplete(() =>
                {
                    isUpClicked = true ;
                    isUpClicked = false;
                    btnDown.GetComponent<SpriteRenderer>().color = new Color32(84, 83, 83, 255);
                    btnUp.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                });
            }
        }
        // Pressing the circle button starts the spin for the centred wheel. btnTouchEnabled stops
        // a second spin being stacked while it is held, and tells onTouchEnded there is a spin to
        // stop.
        if (btnCircle.GetComponent<SpriteRenderer>().bounds.Contains(touchPos) && !btnTouchEnabled)
        {
            btnTouchEnabled = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            btnCircle.transform.DOScale(0.6f, 0.3f);
            showRotation();
        }
        return true;
    }

    /// <summary>
    /// Spins the wheel that matches countMoves, at 150 degrees per second, looping until
    /// onTouchEnded stops it.
    /// </summary>
    public void showRotation()
    {
        // The branch order must match the wheel mapping in onTouchEnded. Otherwise a release would
        // stop a different wheel from the one that started spinning.
        if(countMoves == 0)
        {
            iTween.RotateBy(GameObject.Find("blue-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 1)
        {
            iTween.RotateBy(GameObject.Find("green-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
        }
        else if (countMoves == 2)
        {
            iTween.RotateBy(GameObject.Find("mergenta-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 3)
        {
            iTween.RotateBy(GameObject.Find("red-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 4)
        {
            iTween.RotateBy(GameObject.Find("yellow-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 5)
        {
            iTween.RotateBy(GameObject.Find("pink-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 6)
        {
            iTween.RotateBy(GameObject.Find("brown-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if (countMoves == 7)
        {
            iTween.RotateBy(GameObject.Find("purple-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else if(countMoves == 8)
        {
            iTween.RotateBy(GameObject.Find("orange-circle"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
        else
        {
            iTween.RotateBy(GameObject.Find("gray"), iTween.Hash("z", 360f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        }
    }

    /// <summary>
    /// Runs every frame while the button is held, but currently only computes the pointer position.
    /// </summary>
    void onTouchMoved()
    {
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;
    }

    /// <summary>
    /// On any release, wherever the pointer is, the three buttons scale back to their resting
    /// sizes. If a spin was started, the wheel for the current countMoves is stopped.
    /// </summary>
    void onTouchEnded()
    {
        Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchPos.z = 0;
        btnCircle.transform.DOScale(0.8f, 0.3f);
        btnUp.transform.DOScale(1.1f, 0.5f);
        btnDown.transform.DOScale(1.1f, 0.5f);

        // iTween.Stop halts every iTween on that object, not only the rotation. The wheel is left
        // at whatever angle it reached.
        if (btnTouchEnabled)
        {
            btnTouchEnabled = false;
            if (countMoves == 0)
            {
                iTween.Stop(GameObject.Find("blue-circle"));
            }
            else if (countMoves == 1)
            {
                iTween.Stop(GameObject.Find("green-circle"));
            }
            else if (countMoves == 2)
            {
                iTween.Stop(GameObject.Find("mergenta-circle"));
            }
            else if (countMoves == 3)
            {
                iTween.Stop(GameObject.Find("red-circle"));
            }
            else if (countMoves == 4)
            {
                iTween.Stop(GameObject.Find("yellow-circle"));
            }
            else if (countMoves == 5)
            {
                iTween.Stop(GameObject.Find("pink-circle"));
            }
            else if (countMoves == 6)
            {
                iTween.Stop(GameObject.Find("brown-circle"));
            }
            else if (countMoves == 7)
            {
                iTween.Stop(GameObject.Find("purple-circle"));
            }
            else if (countMoves == 8)
            {
                iTween.Stop(GameObject.Find("orange-circle"));
            }
            else
            {
                iTween.Stop(GameObject.Find("gray"));
            }
        }
       
       
    }
    /// <summary>
    /// Slides the grid object daraz-grid1 to daraz-grid10 that matches clr to local x -175 in 0.1
    /// seconds, and plays the click sound and butterfly particles. Any value outside 1 to 10 does
    /// nothing at all.
    /// </summary>
    public void selectColor(int clr)
    {
        switch(clr)
        {
            case 1:
                iTween.MoveTo(GameObject.Find("daraz-grid1"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 2:
                iTween.MoveTo(GameObject.Find("daraz-grid2"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 3:
                iTween.MoveTo(GameObject.Find("daraz-grid3"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 4:
                iTween.MoveTo(GameObject.Find("daraz-grid4"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 5:
                iTween.MoveTo(GameObject.Find("daraz-grid5"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 6:
                iTween.MoveTo(GameObject.Find("daraz-grid6"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 7:
                iTween.MoveTo(GameObject.Find("daraz-grid7"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 8:
                iTween.MoveTo(GameObject.Find("daraz-grid8"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 9:
                iTween.MoveTo(GameObject.Find("daraz-grid9"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
            case 10:
                iTween.MoveTo(GameObject.Find("daraz-grid10"), iTween.Hash("x", -175f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
                break;
        }
    }
    /// <summary>
    /// Colours the section that is next to be filled (i_Coloer) and the brush with colrs[color], and
    /// turns on the machine button. colrs must have an entry at index color, and robotPos at
    /// i_Coloer, which goes up to 12.
    /// </summary>
    public void selectColorForHairsLayer(int color)
    {
        // Moves Robot to the start position for the current section before filling. onMachineBtn
        // later moves it from there toward robotEndpos for the same index.
        iTween.MoveTo(Robot, iTween.Hash("position", robotPos[GameManager.Instance.i_Coloer], "time", 0.1f, "Easetype", iTween.EaseType.linear));
        // Sets the colour on the section's Image. Update then reveals it by raising that Image's
        // fillAmount.
        GameObject.Find("hair_" + GameManager.Instance.i_Coloer).GetComponent<Image>().color=colrs[color];
        GameObject.Find("brush-part-2").GetComponent<SpriteRenderer>().color = colrs[color];
        // onMachineBtn disables this button again when the machine starts, so each colour pick
        // allows one machine press.
        GameObject.Find("onBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Tints the SpriteRenderer of hair_ at index i_color3 and enables the "bb" button. The colour
    /// can be changed any number of times before nextBtnTochangeHair moves on.
    /// </summary>
    public void selectColorForHairsLayer1(int color)
    {
        GameObject.Find("bb").GetComponent<tk2dButton>().enabled = true ;
        GameObject.Find("hair_" + GameManager.Instance.i_color3).GetComponent<SpriteRenderer>().color = colrs[color];
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Moves the second colouring path to the next section. It disables "bb" until the next colour
    /// pick, advances i_color3 and the button's itemNumber together, wraps both at the section
    /// count for the chosen hair, and moves indication-hand onto the new section.
    /// </summary>
    public void nextBtnTochangeHair(int hair)
    {
        GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bb").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.i_color3++;
        Debug.Log("i_color3"+ GameManager.Instance.i_color3);

        // itemNumber is kept equal to i_color3. It goes up by one here and is set to 1 wherever
        // i_color3 wraps.
        GameObject.Find("bb").GetComponent<tk2dButton>().itemNumber += 1;

        // hairSelection 1 has 14 sections, so the counter wraps on reaching 15. For example,
        // i_color3 14 becomes 15, then returns to 1 with itemNumber 1, and the hand goes to
        // (-0.06, 3.49).
        if (HairSelectionScene.hairSelection == 1)
        {
            if (GameManager.Instance.i_color3 == 15)
            {
                GameObject.Find("bb").GetComponent<tk2dButton>().itemNumber = 1;
                GameManager.Instance.i_color3 = 1;
                // Always true after the assignment above. This places the hand on section 1 once
                // the counter has wrapped.
                if(GameManager.Instance.i_color3 == 1)
                {
                    GameObject.Find("indication-hand").transform.position = new Vector3(-0.06f, 3.49f, 0f);
                }
            }
            // Each case places the hand at a fixed world position for that section. None of the
            // branches below matches 1, so after a wrap only the position set above applies.
            if (GameManager.Instance.i_color3 == 2)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(0.77f, 3.45f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 3)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.22f, 3.22f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 4)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(0.91f, 3.11f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 5)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.38f, 2.74f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 6)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.11f, 2.65f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 7)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.84f, 2.12f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 8)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.64f, 2.12f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 9)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.93f, 1.68f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 10)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.71f, 1.68f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 11)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.98f, 1.20f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 12)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.8f, 1.22f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 13)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.23f, -1.37f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 14)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.26f, -1.37f, 0f);
            }
        }
        else if (HairSelectionScene.hairSelection == 2)
        {
            // hairSelection 2 has 12 sections, so the counter wraps on reaching 13. For example,
            // 12 becomes 13, then 1, and the hand goes to (-1.44, 2.48).
            if (GameManager.Instance.i_color3 == 13)
            {
                GameObject.Find("bb").GetComponent<tk2dButton>().itemNumber = 1;
                GameManager.Instance.i_color3 = 1;
                if (GameManager.Instance.i_color3 == 1)
                {
                    GameObject.Find("indication-hand").transform.position = new Vector3(-1.44f, 2.48f, 0f);
                }
            }
            if (GameManager.Instance.i_color3 == 2)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-1.10f, 2.99f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 3)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.59f, 3.47f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 4)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.15f, 3.58f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 5)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.72f, 3.17f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 6)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(2.04f, 2.78f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 7)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-1.47f, 1.59f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 8)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-1.08f, .99f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 9)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.80f, 0.23f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 10)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.54f, 1.54f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 11)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.86f, 1.13f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 12)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(2.16f, -1.30f, 0f);
            }
        }
        else
        {
            // Any other hairSelection value is treated as having 11 sections, so the counter wraps
            // on reaching 12. For example, 11 becomes 12, then 1, and the hand goes to (-0.48,
            // 3.47).
            if (GameManager.Instance.i_color3 == 12)
            {
                GameObject.Find("bb").GetComponent<tk2dButton>().itemNumber = 1;
                GameManager.Instance.i_color3 = 1;
                if (GameManager.Instance.i_color3 == 1)
                {
                    GameObject.Find("indication-hand").transform.position = new Vector3(-0.48f, 3.47f, 0f);
                }
            }
            if (GameManager.Instance.i_color3 == 2)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(0.37f, 3.33f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 3)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(0.99f, 3.42f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 4)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.69f, 3.10f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 5)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(0.27f, 2.85f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 6)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.35f, 3.01f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 7)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.7f, 2.09f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 8)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(1.63f, 1.61f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 9)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-1.26f, 1.13f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 10)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.8f, 0.46f, 0f);
            }
            else if (GameManager.Instance.i_color3 == 11)
            {
                GameObject.Find("indication-hand").transform.position = new Vector3(-0.29f, -0.55f, 0f);
            }
        }
    }

    #region coroutines
    /// <summary>
    /// Starts the fill for the current section. It shows the onn sprite and disables onBtn. After
    /// 0.1 seconds it sets b_color so Update begins raising fillAmount. It then moves Robot to
    /// robotEndpos[i_Coloer] over 2.8 seconds after a 0.6 second delay.
    /// </summary>
    IEnumerator onMachineBtn()
    {
        GameObject.Find("onBtn").GetComponent<SpriteRenderer>().sprite = onn;
        GameObject.Find("onBtn").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        // Update may advance i_Coloer once the fill completes, so the robotEndpos index below is
        // read right after b_color is set, while i_Coloer still names the section being filled.
        GameManager.Instance.b_color = true;
        iTween.MoveTo(Robot, iTween.Hash("position", robotEndpos[GameManager.Instance.i_Coloer], "time", 2.8f, "delay", 0.6f, "Easetype", iTween.EaseType.linear));
        // These waits add 3.6 seconds at the end. Nothing follows them here, so they only make the
        // coroutine run longer.
        yield return new WaitForSeconds(3.5f);
        yield return new WaitForSeconds(0.1f);
    }
    #endregion
}
