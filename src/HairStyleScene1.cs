/*
 * Runs a hair-styling scene whose two interactions share state through GameManager.Instance. In
 * the combing part, moveRobot is started through rabotWork and reads i_count. It plays one comb
 * stroke that reveals hair_1 or hair_2, then places the arrow for the next stroke and re-arms dot1
 * and the guide points sp1 to sp6, while Update re-arms those guide points whenever other code
 * sets b_dotReleased. In the braiding part, each accepted press on btnOff runs a chain of DOTween
 * moves of robort_for_hairs chosen by countMoves, revealing hair_3 to hair_13 one per press and
 * then hair_14, after which btnNext is shown. goToNextScene plays closing effects and loads
 * HairColorScene1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// Every lookup here goes through GameObject.Find, which only returns active objects, and the
/// results are used directly, so the named objects (sp1 to sp6, dot1, comb, arrow,
/// robort_for_hairs, hair_1 to hair_14, and the sound and particle objects) must be active in the
/// scene whenever the code that uses them runs.
/// </summary>
public class HairStyleScene1 : MonoBehaviour
{
    /// <summary>
    /// Set on the frame the left button goes down and cleared on the frame it goes up; while set,
    /// onTouchMoved runs every frame, including the press frame itself.
    /// </summary>
    bool isMouseDown = false;

    public Sprite[] hairs;

    public Material mat;

    /// <summary>
    /// The arrow that guides the drag. moveRobot hides it during a stroke, moves it to the next
    /// stroke's position and sets its alpha: 0 after a second-half stroke, and back to 1 before the
    /// next drag.
    /// </summary>
    public GameObject  Arw;

    /// <summary>
    /// World positions for the arrow, indexed by the stroke that comes next and read in moveRobot
    /// as i_count + 1.
    /// </summary>
    public Vector3[] arrowPos;

    public Vector3[] arrowScale;

    /// <summary>
    /// Euler angles for the arrow, indexed like arrowPos and passed to DORotate on the object named
    /// "arrow" over 0.1 s.
    /// </summary>
    public Vector3[] arrowRot;

    /// <summary>
    /// btnOff is both the tap target for the braiding steps and their busy flag: its renderer is
    /// disabled while a step's tween chain plays and re-enabled when the chain ends. btnNext stays
    /// as the scene set it until the final step enables its renderer and its tk2dButton.
    /// </summary>
    public GameObject  btnNext, btnOff, btnOn;

    /// <summary>
    /// countMoves starts at 1 and picks the braiding step in onTouchBegan. It is increased only in
    /// the last callback of a step's chain, so the next accepted press selects the following
    /// branch.
    /// </summary>
    public int i = 1, countMoves = 1;

    // Use this for initialization
    void Start()
    {
        // Unity calls Start once before the first Update. The camera aspect is fixed at a
        // width-to-height ratio of 2:3 (0.6666667), so the visible world width follows the view
        // height rather than the device screen, and the hard-coded tween positions below stay in
        // the same place on screen.
        DorbeVan.HideAddBanner();

        Camera.main.aspect = 0.6666667f;

        // Clears the shared GameManager flags and counters so values left from earlier play do not
        // trigger Update's re-arm blocks or moveRobot's stroke selection on the first frames.
        GameManager.Instance.b_arrowReached = false;
        GameManager.Instance.b_dotReleased = false;
        GameManager.Instance.i_count = 0;
        GameManager.Instance.i_coll = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // GetMouseButtonDown and GetMouseButtonUp are true only on the single frame of the change,
        // so onTouchBegan and onTouchEnded each run once per press. A very quick tap can make both
        // true in the same frame; then began, moved and ended all run in that order.
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }
        if (isMouseDown == true)
        {
            onTouchMoved();
        }
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }

        // This check must run before the b_dotReleased-only check below. It clears b_dotReleased, so
        // both blocks never run in the same frame. This block also re-enables the dot1 collider,
        // which the next block does not.
        if (GameManager.Instance.b_arrowReached == true && GameManager.Instance.b_dotReleased == true)
        {
            // Turns the colliders of sp1 to sp6 back on and hides their sprites, so the next drag
            // can hit each guide point again while they stay invisible. Find runs twice per index,
            // once for each component.
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("sp" + i).GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
            }
            GameObject.Find("dot1").GetComponent<BoxCollider2D>().enabled = true;

            // Clearing both flags stops this block from repeating on the next frame, and i_coll
            // returns to 0 with them.
            GameManager.Instance.b_arrowReached = false;
            GameManager.Instance.b_dotReleased = false;
            GameManager.Instance.i_coll = 0;
        }

        // This is reached only when b_dotReleased is set without b_arrowReached, or when it was set after
        // the block above ran. It re-arms the guide points but leaves dot1 as it is.
        if (GameManager.Instance.b_dotReleased == true)
        {
            // This is the same re-arm of sp1 to sp6 as the block above.
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("sp" + i).GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
            }
            // Clearing b_dotReleased makes this a one-frame action for each release.
            GameManager.Instance.i_coll = 0;
            GameManager.Instance.b_dotReleased = false;
        }
    }

    // user pressed on phone
    bool onTouchBegan()
    {
        // The screen point is converted with the main camera, and z is set to 0 so the containment
        // test against btnOff's three-dimensional renderer bounds compares at depth 0, not at the
        // camera's depth.
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
        // Every press, wherever it lands, moves CompltPartical, CompltPartical (1) and Gud (1) to
        // sp1's current position; Gud joins them only while countMoves is 0.
        GameObject.Find("CompltPartical").transform.position = GameObject.Find("sp1").transform.position;

        if (countMoves == 0)
        {
            GameObject.Find("Gud").transform.position = GameObject.Find("sp1").transform.position;
        }
        GameObject.Find("CompltPartical (1)").transform.position = GameObject.Find("sp1").transform.position;
        GameObject.Find("Gud (1)").transform.position = GameObject.Find("sp1").transform.position;

        // Only presses inside the area of btnOff's sprite bounds go further. Those bounds are
        // tested even while the sprite is hidden, so the enabled check below is what turns away
        // presses during a running step.
        if (btnOff.GetComponent<SpriteRenderer>().bounds.Contains(pos))
        {
            if (btnOff.GetComponent<SpriteRenderer>().enabled == true)
            {
                // Hiding btnOff before any tween starts makes it the lock for the whole step.
                btnOff.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

                // Every branch up to countMoves 11 runs the same three-tween chain with its own
                // waypoints: 1.5 s to a start point, then a stroke of 4 or 4.5 s during which the
                // next hair sprite is shown and animated, then 1.5 s back to the rest point (3.52,
                // -2.56). For countMoves 1 that is 1.5 + 4 + 1.5 = 7 s before btnOff returns. The
                // revealed sprite is hair_(countMoves + 2), here hair_3.
                if (countMoves == 1)
                {
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(2.73f, 1.2f, 0), 1.5f).OnComplete(() =>
                    {
                        // OnStart fires when this second tween begins playing, so the braid sound
                        // and the hair reveal line up with the stroke and not with the approach.
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(4.26f, 1.06f, 0), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_3").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_3").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            // When the stroke ends, the sound stops and the Gud particle system is
                            // moved onto the new hair before it plays.
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_3").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                // Only after the robot is back at rest does btnOff reappear and
                                // countMoves advance.
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });

                        });
                    });
                }
                else if (countMoves == 2)
                {
                    // countMoves 2 runs the same chain and reveals hair_4.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.21f, 1.34f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.77f, 0.93f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_4").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_4").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_4").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 3)
                {
                    // countMoves 3 uses a 4.5 s stroke, so the step takes 7.5 s, and reveals
                    // hair_5.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(2.43f, 0.93f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(4.2f, 0.64f, 0f), 4.5f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_5").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_5").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_5").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 4)
                {
                    // countMoves 4 also uses a 4.5 s stroke and reveals hair_6.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.61f, 1.15f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.84f, 0.43f, 0f), 4.5f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_6").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_6").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_6").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 5)
                {
                    // countMoves 5 reveals hair_7, with a nearly horizontal stroke from x 2.1 to
                    // 3.34.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(2.1f, 0.05f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.34f, 0.03f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_7").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_7").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_7").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 6)
                {
                    // countMoves 6 reveals hair_8; this stroke runs right to left, from x 5.77 to
                    // 4.78.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.77f, 0.19f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(4.78f, 0.14f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_8").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_8").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_8").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 7)
                {
                    // countMoves 7 reveals hair_9; start and end share y -0.64, so the stroke is
                    // horizontal.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(2.26f, -0.64f, 0f), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.33f, -0.64f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_9").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_9").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_9").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 8)
                {
                    // countMoves 8 reveals hair_10, with the stroke again running right to left.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.88f, -0.36f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(4.74f, -0.47f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_10").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_10").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_10").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 9)
                {
                    // countMoves 9 reveals hair_11 with a horizontal stroke at y -1.07.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(2.12f, -1.07f, 0f), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.29f, -1.07f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_11").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_11").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_11").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 10)
                {
                    // countMoves 10 reveals hair_12, from x 5.93 to 4.9.
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.93f, -0.73f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(4.9f, -0.84f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_12").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_12").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_12").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                            {
                                btnOff.GetComponent<SpriteRenderer>().enabled = true;
                                countMoves++;
                                Debug.Log("countMoves" + countMoves);
                            });
                        });
                    });
                }
                else if (countMoves == 11)
                {
                    // countMoves 11 adds a rotation: the object named "2" turns to 38.21 degrees
                    // on z over 1 s while the robot approaches, and turns back to 0 over 0.5 s
                    // when the stroke ends. The stroke is vertical, at x 3.62 from y -0.34 down to
                    // -3.33, and reveals hair_13.
                    GameObject.Find("2").transform.DORotate(new Vector3(0, 0, 38.21f), 1f);
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.62f, -0.34f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.62f, -3.33f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_13").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_13").GetComponent<Animator>().enabled = true;

                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_13").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            GameObject.Find("2").transform.DORotate(new Vector3(0, 0, 0), 0.5f);
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(3.52f, -2.56f, 0f), 1.5f).OnComplete(() =>
                        {
                            btnOff.GetComponent<SpriteRenderer>().enabled = true;
                            countMoves++;
                            Debug.Log("countMoves" + countMoves);
                        });
                        });
                    });
                }
                else
                {
                    // This branch is reached for countMoves 12 and above, the press after hair_13.
                    // It turns "2" to 38.21 degrees as the previous step does and reveals hair_14
                    // with a vertical stroke at x 5.26. It neither re-enables btnOff nor advances
                    // countMoves, so later presses fail the enabled check and this step plays
                    // once.
                    GameObject.Find("2").transform.DORotate(new Vector3(0, 0, 38.21f), 1f);
                    GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.26f, -0.5f, 0), 1.5f).OnComplete(() =>
                    {
                        GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(5.26f, -3.04f, 0f), 4f).OnStart(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                            GameObject.Find("hair_14").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("hair_14").GetComponent<Animator>().enabled = true;
                        }).OnComplete(() =>
                        {
                            GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Gud").transform.position = GameObject.Find("hair_14").transform.position;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                            // The robot does not go to the rest point; it leaves along the
                            // stroke's y toward x 8.22. Only when that tween completes does
                            // btnNext become visible and clickable.
                            GameObject.Find("robort_for_hairs").transform.DOMove(new Vector3(8.22f, -3.04f, 0f), 1.5f).OnComplete(() =>
                       {
                           btnNext.GetComponent<SpriteRenderer>().enabled = true;
                           btnNext.GetComponent<tk2dButton>().enabled = true;
                       });
                        });
                    });
                }
            }
        }

        // The result is always true, and Update discards it.
        return true;
    }

    /// <summary>
    /// Calling this coroutine directly only creates the iterator and runs none of its body, so it
    /// must be started with StartCoroutine. It plays the click sound and two particle systems, then
    /// waits 1.5 s of scaled time so they are seen before LoadScene in Single mode unloads this
    /// scene.
    /// </summary>
    IEnumerator goToNextScene()
    {
        GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();

        GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();


        yield return new WaitForSeconds(1.5f);

        SceneManager.LoadScene("HairColorScene1", LoadSceneMode.Single);
    }

    void onTouchMoved()
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
    }

    void onTouchEnded()
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
    }

    /// <summary>
    /// i_count after the last comb set: style 1's ten sets of 9 end at 90 (itmCol counts the sets).
    /// </summary>
    protected virtual int lastCount
    {
        // Integer division splits the range. With 90, i_count 1 to 45 plays the hair_1 stroke and
        // 46 to 90 the hair_2 stroke; an override returning 91 would also split at 45, giving 46
        // to 91 the second stroke.
        get { return 90; }
    }

    public void rabotWork()
    {
        // Starts moveRobot by its string name, so renaming the coroutine breaks this call without
        // a compile error, and only StopCoroutine with the same string can stop it. Each call
        // starts a separate run with its own timers.
        StartCoroutine("moveRobot");
    }

    /// <summary>
    /// This plays one comb stroke for the current GameManager.Instance.i_count and then places the
    /// arrow for the next stroke. i_count 1 to half of lastCount reveal hair_1, the rest up to
    /// lastCount reveal hair_2, and 0 or above lastCount play no stroke.
    /// </summary>
    IEnumerator moveRobot()
    {
        Debug.Log("Arrow Completely Swap");
        // The 0.5 s delay comes before i_count is read, so the stroke uses the value it holds
        // after the delay, not its value when rabotWork was called.
        yield return new WaitForSeconds(0.5f);

        // This guard keeps the switch from running beyond lastCount. Values outside 1 to lastCount
        // match no case and fall through to the checks below.
        if (GameManager.Instance.i_count <= lastCount)
        {
            switch (GameManager.Instance.i_count)   
            {
                case int n when n >= 1 && n <= lastCount / 2:
                // The comb's position is saved before it tweens to sp6, so it can be sent back to
                // exactly where this stroke found it.
                Vector3 lastPosition = GameObject.Find("comb").transform.position;
                    GameObject.Find("comb").transform.DOMove(GameObject.Find("sp6").transform.position,1f).SetEase(Ease.Linear);
                    GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                    // During the stroke, dot1, all six guide sprites and the arrow are hidden,
                    // leaving only the comb and the hair animation.
                    GameObject.Find("dot1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hair_1").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("hair_1").GetComponent<Animator>().enabled = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
                    }

                    Arw.GetComponent<SpriteRenderer>().enabled = false;
                    // The 0.8 s and 0.2 s waits add up to the comb's 1 s tween, so the comb starts
                    // back just as it reaches sp6. Disabling the Animator after 0.8 s stops hair_1
                    // at the frame it has reached.
                    yield return new WaitForSeconds(0.8f);
                    GameObject.Find("hair_1").GetComponent<Animator>().enabled = false;
                    yield return new WaitForSeconds(0.2f);
                    Arw.GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                    
                    GameObject.Find("comb").transform.DOMove(lastPosition,1f).SetEase(Ease.Linear);

                    break;

                // Together with the guard above, this case covers lastCount / 2 + 1 to lastCount,
                // which is 46 to 90 by default. It differs from the first case only in revealing
                // hair_2 and in setting the arrow's alpha to 0 at the end. That keeps the just
                // re-enabled arrow invisible until the arrow-placement block restores it.
                case int n when n > lastCount / 2:
                    Vector3 endPosition = GameObject.Find("comb").transform.position;
                    GameObject.Find("comb").transform.DOMove(GameObject.Find("sp6").transform.position, 1f).SetEase(Ease.Linear);
                    GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Play();
                    GameObject.Find("dot1").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("hair_2").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("hair_2").GetComponent<Animator>().enabled = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
                    }

                    Arw.GetComponent<SpriteRenderer>().enabled = false;
                    yield return new WaitForSeconds(0.8f);
                    GameObject.Find("hair_2").GetComponent<Animator>().enabled = false;
                    yield return new WaitForSeconds(0.2f);
                    Arw.GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("braid-change-Sound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("comb").transform.DOMove(endPosition, 1f).SetEase(Ease.Linear);
                    Arw.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    break;
            }
        }

        // This runs after the last stroke (i_count lastCount) has already played. It hides the
        // comb, arrow, dot1 and guide points, and moves the robot on x to 3.52, the same x as the
        // braid rest point.
        if (GameManager.Instance.i_count == lastCount)
        {
            GameObject.Find("comb").GetComponent<SpriteRenderer>().enabled = false;
            // Together with the transparency set in the second case, this leaves the arrow hidden
            // after the final stroke.
            GameObject.Find("arrow").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dot1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("robort_for_hairs").transform.DOMoveX(3.52f,1f);
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
            }
        }

        // The index i_count + 1 reaches at most lastCount, so arrowPos and arrowRot need at least
        // lastCount + 1 entries. At i_count 0 it starts at index 1, so entry 0 is never read.
        if(GameManager.Instance.i_count < lastCount)
        {
            // Waits 1.2 s, longer than the comb's 1 s return tween, before moving the arrow. For
            // example, after stroke 45 the arrow moves to arrowPos[46].
            yield return new WaitForSeconds(1.2f);
            Arw.transform.position = arrowPos[GameManager.Instance.i_count + 1];

            // The rotation goes to the object found by the name "arrow", while the position goes
            // to Arw. Both settle within 0.1 s, before the arrow is made opaque.
            GameObject.Find("arrow").transform.DORotate(arrowRot[GameManager.Instance.i_count+1],0.1f);

            yield return new WaitForSeconds(0.2f);

            // Alpha 1 undoes the transparency that a second-half stroke sets.
            Arw.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

            yield return new WaitForSeconds(0.2f);
            // A Drag1 component is added to dot1 each time this block runs, and this class removes
            // none.
            GameObject.Find("dot1").AddComponent<Drag1>();

            yield return new WaitForSeconds(0.1f);


            // Last, dot1 and the colliders of sp1 to sp6 are turned back on with the guide sprites
            // still hidden, matching Update's re-arm. The next drag can therefore begin about 1.7
            // s (1.2 + 0.2 + 0.2 + 0.1) after the stroke's comb started back.
            GameObject.Find("dot1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dot1").GetComponent<BoxCollider2D>().enabled = true;
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("sp" + i).GetComponent<BoxCollider2D>().enabled = true;
                GameObject.Find("sp" + i).GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }
}
