/*
 * Drives one kitchen counter in the scene: it works out which of its cooking slots hold a dish and
 * which of those dishes are finished, registers the counter with the shared managers and its table
 * spot, and spawns and animates the chef who stands at it. Counters tagged bep1, bep2 or bep3 have
 * three slots, read from children 1 to 3, and every other tag is treated as one slot at child 1.
 * Start runs once in a fixed order: register the counter in a shared list, load the saved counts,
 * recompute them, switch on walk markers for unfinished dishes, register with ManagerObjectAll and
 * the table spot, spawn the chef, and start a three-second animation check. After that, Update
 * recomputes the counts, re-links the table spot and moves the chef between the active markers
 * every frame. KiemTraMoveDauBep picks the chef's animation from the slots' checkObj flags.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;

/// <summary>
/// Three-slot tags need at least four children and other tags at least two, with every slot child
/// carrying a Nuongthitdemo; child 0 is never read here. When a slot's obj is set, it must carry
/// both a SpriteRenderer and a ScThitnuong, or the checks below throw.
/// </summary>
public class ControllerBanbep : MonoBehaviour
{
    /// <summary>
    /// Every instance assigns this in Awake, so with several counters in the scene it points at
    /// whichever one ran Awake last.
    /// </summary>
    public static ControllerBanbep con;
    /// <summary>
    /// Three walk markers, one per slot, in the same order as children 1 to 3. Start switches a
    /// marker on when its slot holds an unfinished dish, and Update reads activeSelf to choose
    /// where the chef stands or walks. Update also uses a marker's position when that marker is
    /// inactive.
    /// </summary>
    public GameObject[] PosMove;
    public Transform[] PosIns;
    /// <summary>
    /// Chef instance spawned in Start from the prefab picked by tag and parented to this counter.
    /// Update moves it and KiemTraMoveDauBep sets its Spine animation, so it has to exist before
    /// either of them runs.
    /// </summary>
    public GameObject humanchef;
    float speed;
    public GameObject nenvang;
    /// <summary>
    /// Spawn point for the chef in Start.
    /// </summary>
    public Transform vitrihuman;
    /// <summary>
    /// Code for which slots hold a dish: 0 for none; 1, 2 or 3 for that single slot; 4 for slots 1
    /// and 2; 5 for 1 and 3; 6 for 2 and 3; 7 for all three. One-slot counters only reach 0 or 1.
    /// </summary>
    public int DemInsDoAn; //KIỂM TRA ĐỒ ĂN CÓ Ở Ô NÀO
    /// <summary>
    /// Same code, applied only to finished dishes. After CheckInsDoAn it names a subset of the
    /// slots in DemInsDoAn; for example DemInsDoAn 7 with only slot 2 finished gives 2.
    /// </summary>
    public int DemInsDoAnComplete;
    public GameObject nguyenlieuconthieu;
    /// <summary>
    /// Walk direction for Update, held as the index of the marker the chef last started from. It
    /// starts at 0 and keeps its value between frames, so a chef caught between two markers keeps
    /// heading the same way.
    /// </summary>
    private int movinghuman;

    private void Awake()
    {
        // Awake runs before any Start in the loaded scene, so other scripts can read con from
        // their own Start.
        con = this;
    }
    /// <summary>
    /// Overwrites DemInsDoAn and DemInsDoAnComplete from the current slot contents. Start calls it
    /// once, right after loading saved values, and Update calls it every frame. A slot counts as
    /// occupied when its Nuongthitdemo.obj is not null.
    /// </summary>
    public void CheckInsDoAn()
    {
        // For three-slot counters, each of the eight tests below matches exactly one empty or full
        // pattern of children 1 to 3, so exactly one of them sets DemInsDoAn. Example: child 1
        // empty and children 2 and 3 holding dishes matches test 6.
        if (this.gameObject.tag=="bep1" || this.gameObject.tag == "bep2" || this.gameObject.tag == "bep3")
        {
            //1
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj == null && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj == null)
            {
                DemInsDoAn = 1;
            }
            //2
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj == null)
            {
                DemInsDoAn = 2;
            }
            //3
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj != null)
            {
                DemInsDoAn = 3;
            }
            //4
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj == null)
            {
                // Codes for two occupied slots start here: 4 for slots 1 and 2, 5 for 1 and 3, 6
                // for 2 and 3.
                DemInsDoAn = 4;
            }
            //5
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj != null)
            {
                DemInsDoAn = 5;
            }
            //6
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj != null)
            {
                DemInsDoAn = 6;
            }
            //7
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj != null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj != null)
            {
                DemInsDoAn = 7;
            }
            //0
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj == null
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj == null)
            {
                // With all three slots empty, the switch below takes the default branch.
                DemInsDoAn = 0;
            }
            // A dish counts as done only when its SpriteRenderer is showing the very sprite asset
            // stored in ScThitnuong.spriteFinish. A different sprite that looks the same does not
            // match. The count starts from 0 on each call, so it stays 0 when no occupied slot is
            // done.
            DemInsDoAnComplete = 0;
            // Each case reads only the slots that the pattern test above found occupied in this
            // same call.
            switch (DemInsDoAn)
            {
                // In cases 1 to 3 an unfinished dish leaves DemInsDoAnComplete at 0.
                case 1:
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 1;
                    }
                    break;
                case 2:
                    if (this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 2;
                    }
                    break;
                case 3:
                    if (this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 3;
                    }
                    break;
                // For slots 1+2: both done gives 4, only slot 1 gives 1, only slot 2 gives 2. If
                // neither is done, it stays 0.
                case 4:
                    // Both slots are occupied here, because case 4 is reached only when children 1
                    // and 2 both held dishes in the tests above.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 4;
                    }
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 1;
                    }

                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 2;
                    }
                    break;
                // Slots 1 and 3 are occupied. Both finished gives 5, only slot 1 gives 1, only
                // slot 3 gives 3, and neither leaves 0.
                case 5:
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                         this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 5;
                    }
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                         this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 1;
                    }
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                         this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 3;
                    }
                    break;
                // Slots 2 and 3 are occupied. Both finished gives 6, only slot 2 gives 2, only
                // slot 3 gives 3, and neither leaves 0.
                case 6:
                    if (this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 6;
                    }
                    if (this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 2;
                    }
                    if (this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 3;
                    }
                    break;
                // The seven tests below cover every non-empty finished subset and are mutually
                // exclusive. Example: slots 1 and 3 done, slot 2 still cooking, gives 5. If
                // nothing is done, it stays 0.
                case 7:
                    // All three finished gives 7. Each remaining test needs at least one
                    // unfinished slot, so none of them can overwrite this result.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 7;
                    }
                    // A single finished slot maps to that slot's own number, 1, 2 or 3.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 1;
                    }
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 2;
                    }
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 3;
                    }
                    // Slots 1 and 2 done, slot 3 not, gives 4.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 4;
                    }
                    // Slots 1 and 3 done, slot 2 not, gives 5.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 5;
                    }
                    // Slots 2 and 3 done, slot 1 not, gives 6.
                    if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish &&
                        this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
                    {
                        DemInsDoAnComplete = 6;
                    }
                    break;
                // Reached for DemInsDoAn 0, where the finished count already holds 0 from the
                // reset above.
                default:
                    DemInsDoAnComplete = 0;
                    break;
            }
        }
        else
        if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null && this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite == this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
        {
            // Any tag other than bep1, bep2 or bep3 is read as a one-slot counter using child 1
            // only. A finished dish there sets both counts to 1.
            DemInsDoAn = 1;
            DemInsDoAnComplete = 1;
        }
        else
        {
            // A single slot counts 1 while it holds a dish; an empty or unfinished one clears the
            // finished count to 0.
            DemInsDoAn = this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null ? 1 : 0;
            DemInsDoAnComplete = 0;
        }
    }
    /// <summary>
    /// Runs once after every Awake. humanchef must be set before the InvokeRepeating call at the
    /// end, because its 0 delay makes KiemTraMoveDauBep read humanchef at once. It must also exist
    /// before the first Update, which moves it.
    /// </summary>
    void Start()
    {
        // Adds the counter to the static list kept on ControllButton.
        ControllButton.lstsell.Add(this.gameObject);

        // Fills both counts from the save entry that matches this counter's table position.
        LoadDataBanBep();

        // Then recomputes both counts from the slots as they stand now.
        CheckInsDoAn();
        // Each slot that holds a dish not yet showing its finish sprite switches on the walk
        // marker with the same index, so Update will send the chef there. Markers for empty or
        // finished slots are left as they are.
        if (this.gameObject.tag == "bep1" || this.gameObject.tag == "bep2" || this.gameObject.tag == "bep3")
        {
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null && this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
            {
                PosMove[0].SetActive(true);
            }
            if (this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj != null && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
            {
                PosMove[1].SetActive(true);
            }
            if (this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj != null && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite != this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish)
            {
                PosMove[2].SetActive(true);
            }
        }

        //Add List banbep
        ManagerObjectAll.manager.addlistall(this.gameObject);
        // Files the counter in a per-tag list. Every tag other than bep1, bep2 and bep3, including
        // bep4 and bep5, goes through addbep45.
        switch (this.gameObject.tag)
        {
            case "bep1":
                {
                    ManagerObjectAll.manager.addbep1(this.gameObject);
                    break;
                }
            case "bep2":
                {
                    ManagerObjectAll.manager.addbep2(this.gameObject);
                    break;
                }
            case "bep3":
                {
                    ManagerObjectAll.manager.addbep3(this.gameObject);
                    break;
                }
            default:
                {
                    ManagerObjectAll.manager.addbep45(this.gameObject);
                    break;
                }
        }
        //  CHECK TABLE
        for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++)
        {
            // Unity's Vector3 == treats positions within a tiny tolerance as equal, so the counter
            // has to sit on the table spot itself, not just near it. The matching spot's
            // CheckPosTableNull.obj then points back at this counter.
            if (this.gameObject.transform.position == MangerPosTable.mang.PosTable[i].transform.position)
            {
                MangerPosTable.mang.PosTable[i].gameObject.GetComponent<CheckPosTableNull>().obj = this.gameObject;
            }
        }

        // Each tag from bep1 to bep5 spawns the InsDauBep prefab at index tag number minus one and
        // sets the manager's matching Chef flag to 1. A tag outside that range spawns nothing
        // here.
        if (this.gameObject.tag == "bep1")
        {
            // Spawned at vitrihuman with no rotation, then parented below.
            humanchef = Instantiate(ManagerObjectAll.manager.InsDauBep[0], vitrihuman.position, Quaternion.identity);
            ManagerObjectAll.manager.Chef1 = 1;
        }
        if (this.gameObject.tag == "bep2")
        {
            humanchef = Instantiate(ManagerObjectAll.manager.InsDauBep[1], vitrihuman.position, Quaternion.identity);
            ManagerObjectAll.manager.Chef2 = 1;
        }
        if (this.gameObject.tag == "bep3")
        {
            humanchef = Instantiate(ManagerObjectAll.manager.InsDauBep[2], vitrihuman.position, Quaternion.identity);
            ManagerObjectAll.manager.Chef3 = 1;
        }
        if (this.gameObject.tag == "bep4")
        {
            humanchef = Instantiate(ManagerObjectAll.manager.InsDauBep[3], vitrihuman.position, Quaternion.identity);
            ManagerObjectAll.manager.Chef4 = 1;
        }
        if (this.gameObject.tag == "bep5")
        {
            humanchef = Instantiate(ManagerObjectAll.manager.InsDauBep[4], vitrihuman.position, Quaternion.identity);
            ManagerObjectAll.manager.Chef5 = 1;
        }
        // Parenting makes the chef move along with the counter. The prefab needs a MeshRenderer
        // and a SkeletonAnimation, which this method and KiemTraMoveDauBep fetch.
        humanchef.transform.parent = gameObject.transform;

        // Starts at order 50, the same value Update gives the chef while it stands on PosMove[0].
        humanchef.GetComponent<MeshRenderer>().sortingOrder = 50;
        // Runs KiemTraMoveDauBep now and then every 3 seconds, so the animation can lag a change
        // in the slot flags by up to 3 seconds.
        InvokeRepeating("KiemTraMoveDauBep", 0, 3);
    }

    /// <summary>
    /// Sets the chef's Spine animation by name from the slots' checkObj flags. Counters with tags
    /// outside bep1 to bep5 are left untouched.
    /// </summary>
    void KiemTraMoveDauBep()
    {
        if (this.gameObject.tag == "bep1" || this.gameObject.tag == "bep2" || this.gameObject.tag == "bep3")
        {
            // One slot with checkObj true is enough, and the loop just repeats the same assignment
            // for each such slot. Only bep1 uses go; bep2 and bep3 use dungim2.
            for (int i = 1; i < 4; i++)
            {
                if (this.gameObject.transform.GetChild(i).GetComponent<Nuongthitdemo>().checkObj == true)
                {
                    if (this.gameObject.tag == "bep1")
                    {
                        humanchef.GetComponent<SkeletonAnimation>().AnimationName = "go";
                    }
                    else
                    {
                        humanchef.GetComponent<SkeletonAnimation>().AnimationName = "dungim2";
                    }

                }
            }
            // With no slot flagged the chef falls back to dungim. A three-slot chef therefore
            // shows go or dungim2 while any flag is set, and dungim otherwise.
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().checkObj == false
                && this.gameObject.transform.GetChild(2).GetComponent<Nuongthitdemo>().checkObj == false
                && this.gameObject.transform.GetChild(3).GetComponent<Nuongthitdemo>().checkObj == false)
            {
                humanchef.GetComponent<SkeletonAnimation>().AnimationName = "dungim";
            }
        }
        else if (this.gameObject.tag == "bep4" || this.gameObject.tag == "bep5")
        {

            // For one-slot counters, child 1's flag alone chooses between dungim2 and dungim.
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().checkObj == true)
            {
                humanchef.GetComponent<SkeletonAnimation>().AnimationName = "dungim2";
            }
            if (this.gameObject.transform.GetChild(1).GetComponent<Nuongthitdemo>().checkObj == false)
            {
                humanchef.GetComponent<SkeletonAnimation>().AnimationName = "dungim";
            }
        }
    }
    /// <summary>
    /// Every frame: refresh the counts, re-link the table spot (every counter), set the draw order
    /// by the chef's spot and move the chef. Only three-slot counters reach the part after the re-link.
    /// </summary>
    void Update()
    {
        // Keeps both counts in step with the slots, at most one frame old for scripts that read
        // them.
        CheckInsDoAn();
        // This re-link runs every frame, so a moved counter of any tag is attached to its new table spot
        // on the next Update.
        for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++)
        {
            if (this.gameObject.transform.position == MangerPosTable.mang.PosTable[i].transform.position)
            {
                MangerPosTable.mang.PosTable[i].gameObject.GetComponent<CheckPosTableNull>().obj = this.gameObject;
            }
        }

        // Everything below needs PosMove to hold three markers. One-slot counters skip it, so
        // their chef stays at its spawn spot relative to the counter.
        if (this.gameObject.tag == "bep1" || this.gameObject.tag == "bep2" || this.gameObject.tag == "bep3")
        {
            // Sort order changes only when the chef stands on a marker, within Unity's Vector3
            // tolerance: 50 at PosMove[0], 36 at PosMove[1] or PosMove[2]. While walking between
            // markers the chef keeps the last value.
            if (humanchef.transform.position == PosMove[0].transform.position)
            {
                humanchef.GetComponent<MeshRenderer>().sortingOrder = 50;
            }
            if (humanchef.transform.position == PosMove[1].transform.position)
            {
                humanchef.GetComponent<MeshRenderer>().sortingOrder = 36;
            }
            if (humanchef.transform.position == PosMove[2].transform.position)
            {
                humanchef.GetComponent<MeshRenderer>().sortingOrder = 36;
            }
            if (this.gameObject.tag == "bep1" || this.gameObject.tag == "bep2" || this.gameObject.tag == "bep3")
            {

                // Single-target cases snap the chef straight onto a marker. Only marker 0 active
                // snaps to PosMove[0], only marker 2 active snaps to PosMove[2], and only marker 1
                // or no active marker at all snaps to PosMove[1].
                if (PosMove[0].activeSelf == true && PosMove[1].activeSelf == false && PosMove[2].activeSelf == false)
                {
                    humanchef.transform.position = PosMove[0].transform.position;
                }
                else if ((PosMove[1].activeSelf == true && PosMove[0].activeSelf == false && PosMove[2].activeSelf == false) ||
             (PosMove[1].activeSelf == false && PosMove[0].activeSelf == false && PosMove[2].activeSelf == false))
                {
                    humanchef.transform.position = PosMove[1].transform.position;
                }
                else if (PosMove[2].activeSelf == true && PosMove[1].activeSelf == false && PosMove[0].activeSelf == false)
                {
                    humanchef.transform.position = PosMove[2].transform.position;
                }
                else if (PosMove[0].activeSelf == true && PosMove[1].activeSelf == true && PosMove[2].activeSelf == false)
                {
                    // With markers 0 and 1 active, the chef walks back and forth between them.
                    // Reaching an x at or below PosMove[0] sets the target to PosMove[1], and
                    // reaching an x at or above PosMove[1] sets it back to PosMove[0]; in between,
                    // movinghuman keeps the last direction. The turn-around relies on PosMove[0]
                    // having the smaller x.
                    if (humanchef.transform.position.x <= PosMove[0].transform.position.x)
                    {
                        movinghuman = 0;
                    }
                    else if (humanchef.transform.position.x >= PosMove[1].transform.position.x)
                    {
                        movinghuman = 1;
                    }
                    if (movinghuman == 0)
                    {
                        // MoveTowards advances at most 0.2 units per second and never overshoots
                        // its target. At 60 frames per second a step is about 0.0033 units, so a
                        // 0.5-unit gap takes 2.5 seconds.
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[1].transform.position, 0.2f * Time.deltaTime);
                    }
                    else if (movinghuman == 1)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[0].transform.position, 0.2f * Time.deltaTime);
                    }

                }
                else if (PosMove[1].activeSelf == true && PosMove[2].activeSelf == true && PosMove[0].activeSelf == false)
                {
                    // Same back-and-forth between PosMove[1] and PosMove[2], relying on PosMove[1]
                    // having the smaller x. Example: a chef that had snapped onto PosMove[1] has x
                    // at or below it, so movinghuman becomes 1 and it heads for PosMove[2].
                    if (humanchef.transform.position.x <= PosMove[1].transform.position.x)
                    {
                        movinghuman = 1;
                    }
                    else if (humanchef.transform.position.x >= PosMove[2].transform.position.x)
                    {
                        movinghuman = 2;
                    }
                    if (movinghuman == 1)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[2].transform.position, 0.2f * Time.deltaTime);
                    }
                    else if (movinghuman == 2)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[1].transform.position, 0.2f * Time.deltaTime);
                    }
                }
                else if ((PosMove[0].activeSelf == true && PosMove[1].activeSelf == true && PosMove[2].activeSelf == true) || (PosMove[0].activeSelf == true && PosMove[2].activeSelf == true && PosMove[1].activeSelf == false))
                {
                    // With all three markers active, or markers 0 and 2 without 1, the chef loops
                    // 0 to 1 to 2 and back to 0. The next target is picked only on landing on a
                    // marker; between markers movinghuman holds the current leg. When marker 1 is
                    // inactive, the loop still passes through PosMove[1]'s position.
                    if (humanchef.transform.position == PosMove[0].transform.position)
                    {
                        movinghuman = 0;
                    }
                    else if (humanchef.transform.position == PosMove[1].transform.position)
                    {
                        movinghuman = 1;
                    }
                    else if (humanchef.transform.position == PosMove[2].transform.position)
                    {
                        movinghuman = 2;
                    }
                    if (movinghuman == 0)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[1].transform.position, 0.2f * Time.deltaTime);
                    }
                    else if (movinghuman == 1)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[2].transform.position, 0.2f * Time.deltaTime);
                    }
                    else if (movinghuman == 2)
                    {
                        humanchef.transform.position = Vector3.MoveTowards(humanchef.transform.position, PosMove[0].transform.position, 0.2f * Time.deltaTime);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Restores both counts from the ManagerSave static fields for the table spot this counter
    /// stands on. Spot i pairs with Key{i}InsDoBep and Key{i}DemComplete for i from 0 to 17, so
    /// PosTable must hold at least 18 entries or a later test throws. If the counter stands on none
    /// of these spots, both counts keep their previous values.
    /// </summary>
    public void LoadDataBanBep()
    {
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[0].position)
        {
            DemInsDoAn = ManagerSave.Key0InsDoBep; DemInsDoAnComplete = ManagerSave.Key0DemComplete;
        }
        // Each position test is independent, so a later spot sharing the same position would
        // overwrite the values loaded for an earlier one.
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[1].position)
        {
            DemInsDoAn = ManagerSave.Key1InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key1DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[2].position)
        {
            DemInsDoAn = ManagerSave.Key2InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key2DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[3].position)
        {
            DemInsDoAn = ManagerSave.Key3InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key3DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[4].position)
        {
            DemInsDoAn = ManagerSave.Key4InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key4DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[5].position)
        {
            DemInsDoAn = ManagerSave.Key5InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key5DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[6].position)
        {
            DemInsDoAn = ManagerSave.Key6InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key6DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[7].position)
        {
            DemInsDoAn = ManagerSave.Key7InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key7DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[8].position)
        {
            DemInsDoAn = ManagerSave.Key8InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key8DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[9].position)
        {
            DemInsDoAn = ManagerSave.Key9InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key9DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[10].position)
        {
            DemInsDoAn = ManagerSave.Key10InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key10DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[11].position)
        {
            DemInsDoAn = ManagerSave.Key11InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key11DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[12].position)
        {
            DemInsDoAn = ManagerSave.Key12InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key12DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[13].position)
        {
            DemInsDoAn = ManagerSave.Key13InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key13DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[14].position)
        {
            DemInsDoAn = ManagerSave.Key14InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key14DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[15].position)
        {
            DemInsDoAn = ManagerSave.Key15InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key15DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[16].position)
        {
            DemInsDoAn = ManagerSave.Key16InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key16DemComplete;
        }
        if (gameObject.transform.position == MangerPosTable.mang.PosTable[17].position)
        {
            DemInsDoAn = ManagerSave.Key17InsDoBep;
            DemInsDoAnComplete = ManagerSave.Key17DemComplete;
        }
    }
}
