/*
 * Drives one table object on its PosTable slot. It seats up to two animated characters: gm always,
 * and gmnow whenever ControllBanAn holds one, with most gmnow-only steps gated on level 10 and
 * above. It runs a countdown for each order, sends both characters off when
 * ControllBanAn.clickpice is raised, and lets the player hold and drag the table to another slot.
 * Most shared state lives on the ControllBanAn of the parent, reached through objeParent or
 * transform.parent, while slot and route points come from MangerPosTable.mang and
 * ManagerObjectAll.manager. Start restores a table from save through LoadRdParent. Update then
 * moves gmnow along a chain of stage counters (countgmnow, then demmovehuman and numberbegin),
 * starts the timer once per order, and handles hover, hold and release; the trigger callbacks feed
 * overlap colour and the slot under the table into the release step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects to sit under an object that carries ControllBanAn and a SpriteRenderer, with a child at
/// index 5 holding the order panel. Almost every member dereferences transform.parent, objeParent
/// or their ControllBanAn directly, so all of these must be assigned before Start runs.
/// </summary>
public class MovingBanAn : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it points at whichever instance woke last; with several tables in the
    /// scene only that one is reachable through this static field.
    /// </summary>
    public static MovingBanAn move;
    /// <summary>
    /// Object the drag moves. Its ControllBanAn supplies the characters, seats, food points and
    /// save-derived fields read throughout, and its SpriteRenderer is tinted red by OnTriggerStay2D
    /// while a drag overlaps a blocking collider.
    /// </summary>
    public GameObject objeParent;
    /// <summary>
    /// Two-state flag for the mouse-over test done by raycast in Update rather than by Unity's
    /// mouse events.
    /// </summary>
    public enum HoverState { HOVER, NONE }
    /// <summary>
    /// Holds the previous frame's hover result, so the enter and exit branches in Update fire once
    /// per transition and not every frame.
    /// </summary>
    public HoverState hover_state = HoverState.NONE;
    /// <summary>
    /// Depth handed to ScreenToWorldPoint in OnMouseDrag when turning the mouse position into a
    /// world point; it stays fixed at 5 for every drag.
    /// </summary>
    float distance = 5.0f;
    /// <summary>
    /// Gap between objeParent and the mouse's world point, captured on mouse down. OnMouseDrag adds
    /// it back so the object keeps the point where it was grabbed instead of jumping its pivot
    /// under the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// objeParent's screen-space position at mouse down; only its z is used, as the depth for the
    /// world point from which offset is computed.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// True while OnMouseDrag is actually moving the object. OnTriggerStay2D only paints red when
    /// it is set, so a table resting next to a wall stays white; mouse up clears it.
    /// </summary>
    public bool checkdragbanan = false;
    /// <summary>
    /// Shown once the hold animation on Load has finished. Its active state gates OnMouseDrag, and
    /// while it is hidden Update keeps refreshing the return position vec3.
    /// </summary>
    public GameObject NenVang;
    /// <summary>
    /// Position the table returns to when a release is rejected. Update refreshes it every frame
    /// while NenVang is hidden, so it freezes at the spot where the hold completed and the drag
    /// began.
    /// </summary>
    private Vector3 vec3 = new Vector3();
    /// <summary>
    /// Hold indicator with an Animator. Update polls its state CircleLoadAnimation; a
    /// normalizedTime of 1 or more means one full play has finished and the drag becomes available.
    /// </summary>
    public GameObject Load;
    public Sprite sprload;
    /// <summary>
    /// Every entry needs a SpriteRenderer; Update copies the parent's colour onto all of them so
    /// the red overlap tint covers the whole group.
    /// </summary>
    public GameObject[] ALlChidSprender;
    /// <summary>
    /// Countdown label written by CountDownTimer. MovingHumanParent repoints it to the Text inside
    /// gm's first child each time it starts a timer, and Update compares its text with "00:00".
    /// </summary>
    public Text timeEnd;
    /// <summary>
    /// Seconds left on the current order. LoadRdParent loads it from save, TimeEnd seeds it and
    /// CountDownTimer lowers it by one each second. Zero or less makes MovingHumanParent start a
    /// fresh full-length countdown instead of resuming.
    /// </summary>
    public int timeRemaining;
    /// <summary>
    /// Full length of the current countdown, stored by TimeEnd alongside timeRemaining.
    /// </summary>
    private int timeTotal;
    /// <summary>
    /// Sub-stage 0, 1 or 2 of the three-waypoint entry used by slots 15 to 17 for seats 1 and 2 in
    /// MovingHuman; Update resets it to 0 whenever gmnow is null.
    /// </summary>
    public int numberbegin = 0;
    /// <summary>
    /// Stage of gmnow's approach after the shared walk: 0 heading to the entry waypoint, 1 heading
    /// to the seat-side PosMoveTable point, 2 final approach to its PosHuman seat in Update, 3 set
    /// when the characters are sent off so the seating branch stops.
    /// </summary>
    public int demmovehuman = 0;
    /// <summary>
    /// Stage of gmnow's shared walk in MoveParentGmNow: 0 toward left[2], 1 toward poschung, 2
    /// toward poschung1, 3 done, after which Update hands gmnow to MovingHuman. Start sets 3
    /// directly for a character restored already seated.
    /// </summary>
    public int countgmnow = 0;
    /// <summary>
    /// Set once MovingHumanParent has started a countdown so it is not restarted every frame; the
    /// send-off in Update clears it so the next order gets its own timer.
    /// </summary>
    public bool checktime = false;
    int movinghuman = 0;
    public GameObject btnShowMenuDoAn;
    /// <summary>
    /// Collects every transform passed to RepeatMoveParent. Only its count is read, to tell the
    /// call from Start (count 1) apart from later re-placements; nothing in this class removes
    /// entries.
    /// </summary>
    private List<Transform> lsttranparent = new List<Transform>();
    /// <summary>
    /// When true, OnMouseDrag ignores the drag even though NenVang is shown.
    /// </summary>
    public bool CheckMoveHome = false;
    /// <summary>
    /// Slot collider (tag pos) the table currently overlaps. OnTriggerStay2D sets it,
    /// OnTriggerExit2D clears it, and a non-red release snaps the table onto it.
    /// </summary>
    public GameObject objpos;
    
    int count = 0;
    /// <summary>
    /// Route out for gmnow, rebuilt by MovingHuman from the table's slot and seat group while gmnow
    /// walks in; the send-off in Update passes it to iTween as gmnow's path.
    /// </summary>
    public Transform[] LoopMoving1;
    /// <summary>
    /// Runs once a second through the InvokeRepeating started in TimeEnd. It lowers timeRemaining
    /// first and then splits the new value, so the label shows the seconds left after this tick.
    /// </summary>
    void CountDownTimer()
    {
        // Decrementing before formatting is why TimeEnd stores one extra second: the first call
        // happens at once and must show the requested length.
        timeRemaining--;
        // Integer division splits the total. Example: 121 becomes 120 after the decrement, giving
        // hours 0, minutes1 120, minutes 2 and seconds 0.
        int hours = timeRemaining / 3600;
        int minutes1 = (timeRemaining - (hours * 3600));
        int minutes = minutes1 / 60;
        int seconds = minutes1 - (minutes * 60);
        string hoursString = "";
        string minutesString = "";
        string secondsString = "";

        // Values under 10 get a leading zero so each part keeps two digits; 7 seconds becomes "07"
        // and 2 minutes becomes "02:".
        if (hours < 10)
            hoursString = "0" + hours.ToString() + ":";
        else
            hoursString = "" + hours.ToString() + ":";

        if (minutes < 10)
            minutesString = "0" + minutes.ToString() + ":";
        else
            minutesString = "" + minutes.ToString() + "";

        if (seconds < 10)
            secondsString = "0" + seconds.ToString();
        else
            secondsString = "" + seconds.ToString();

        // CancelInvoke with no argument stops every pending Invoke and InvokeRepeating on this
        // component, which ends the repeat begun in TimeEnd once the minutes and seconds both
        // reach zero.
        if(seconds == 0 && minutes == 0)
        {
            CancelInvoke();
        }
        float veri = timeRemaining;
        float progress = 1.0f - veri / timeTotal;
        // Only the minutes and seconds strings reach the label; with 120 seconds left it reads
        // "02:00". Update watches for the exact text "00:00", so this format and that literal must
        // stay in step.
        timeEnd.text = "" + minutesString + "" + secondsString;
    }


    /// <summary>
    /// Starts the repeating countdown with a total length and a starting value, both in seconds.
    /// Calling it again while a repeat is running schedules a second InvokeRepeating, so the count
    /// would drop twice per second; MovingHumanParent avoids that through checktime.
    /// </summary>
    public void TimeEnd(int time, int totalTime)
    {
        timeTotal = totalTime;
        // One extra second because the first tick fires with zero delay and decrements before
        // writing: TimeEnd(120, 120) stores 121, the first tick shows "02:00", and each later tick
        // follows one second apart.
        timeRemaining = time + 1;
        // The method is named by string, so renaming CountDownTimer would silently stop the timer
        // without a compile error.
        InvokeRepeating("CountDownTimer", 0.0f, 1.0f);
    }
    /// <summary>
    /// Thin forwarder to TimeEnd; MovingHumanParent calls this one.
    /// </summary>
    public void DragObjetc(int timeEnd, int totalTime)
    {
        TimeEnd(timeEnd, totalTime);
    }
    /// <summary>
    /// Registers this instance in the static field before any Start runs.
    /// </summary>
    private void Awake()
    {
        move = this;
    }
    // Use this for initialization
    void Start()
    {
        // Restores characters that already exist when the scene starts, seating them at once
        // instead of walking them in. The gmnow branch runs first, then the gm branch, and finally
        // the placement history and return position are seeded.
        if(objeParent.GetComponent<ControllBanAn>().gmnow != null)
        {
            // Rotation is reset only when gmnow already stands on one of the four seats. Unity's
            // Vector3 == compares within a very small tolerance, so this needs gmnow exactly on a
            // seat point.
            if(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position
                || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position)
            {
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
            // Each tag maps to its own seated animation name; a tag not listed keeps whatever
            // animation it already has.
            switch (objeParent.GetComponent<ControllBanAn>().gmnow.tag)
            {
                case "cogai":
                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "an";
                    break;
                case "bagia":
                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "truoc";
                    break;
                case "thanhnien":
                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "matsau";
                    break;
                case "onggia":
                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "ngoiquaylung";
                    break;

            }
            // countgmnow 3 skips the walk stages of MoveParentGmNow. Once gmnow is parented to a
            // seat below, MovingHuman's guard turns it into a no-op, so a restored gmnow stays
            // where it is.
            countgmnow = 3;
            // PosTargetGmNow is read as it stands at this point; LoadRdParent, which loads it from
            // save, runs only later inside the gm branch. A value outside 0 to 3 leaves gmnow and
            // InsDoan1 unparented.
            switch (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow)
            {
                case 0:
                    objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[0]);
                    // InsDoan1 follows gmnow onto the PosDoAn point with the same index as the
                    // seat, and only when it exists.
                    if (objeParent.GetComponent<ControllBanAn>().InsDoan1 != null)
                    {
                        objeParent.GetComponent<ControllBanAn>().InsDoan1.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[0]);
                    }
                    break;
                case 1:
                    objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[1]);
                    if (objeParent.GetComponent<ControllBanAn>().InsDoan1 != null)
                    {
                        objeParent.GetComponent<ControllBanAn>().InsDoan1.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[1]);
                    }
                    break;
                case 2:
                    objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[2]);
                    if (objeParent.GetComponent<ControllBanAn>().InsDoan1 != null)
                    {
                        objeParent.GetComponent<ControllBanAn>().InsDoan1.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[2]);
                    }
                    break;
                case 3:
                    objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[3]);
                    if (objeParent.GetComponent<ControllBanAn>().InsDoan1 != null)
                    {
                        objeParent.GetComponent<ControllBanAn>().InsDoan1.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[3]);
                    }
                    break;
            }
        }
        // The gm branch restores the table's saved fields and seats gm on PosHuman[rd].
        if (objeParent.GetComponent<ControllBanAn>().gm != null)
        {
            // Must come before the switches below: it sets rd, rddoan, PosTargetGmNow, the coin
            // button scale and timeRemaining from save, and rd picks gm's seat and InsDoan's
            // point.
            LoadRdParent();
            objeParent.GetComponent<ControllBanAn>().gm.transform.localRotation = Quaternion.Euler(0, 0, 0);
            // With an InsDoan present gm animates at timeScale 1 and InsDoan goes to PosDoAn[rd];
            // without one the animation is frozen at timeScale 0. Update later copies this
            // timeScale onto gmnow when both are seated.
            if (objeParent.GetComponent<ControllBanAn>().InsDoan != null)
            {
                objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 1;
                switch (objeParent.GetComponent<ControllBanAn>().rd)
                {
                    case 0:
                        objeParent.GetComponent<ControllBanAn>().InsDoan.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[0].transform);
                        break;
                    case 1:
                        objeParent.GetComponent<ControllBanAn>().InsDoan.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[1].transform);
                        break;
                    case 2:
                        objeParent.GetComponent<ControllBanAn>().InsDoan.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[2].transform);
                        break;
                    case 3:
                        objeParent.GetComponent<ControllBanAn>().InsDoan.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosDoAn[3].transform);
                        break;
                }
            }
            else
            {
                objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
            }
            // Same tag-to-animation table as used for gmnow above.
            switch (objeParent.GetComponent<ControllBanAn>().gm.tag)
            {
                case "cogai":
                    objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "an";
                    break;
                case "bagia":
                    objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "truoc";
                    break;
                case "thanhnien":
                    objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "matsau";
                    break;
                case "onggia":
                    objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "ngoiquaylung";
                    break;
            }

            // rd picks which of the four seats gm is parented to; an rd outside 0 to 3 leaves gm's
            // parent unchanged.
            switch (objeParent.GetComponent<ControllBanAn>().rd)
            {
                case 0:
                    objeParent.GetComponent<ControllBanAn>().gm.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform);
                    break;
                case 1:
                    objeParent.GetComponent<ControllBanAn>().gm.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform);
                    break;
                case 2:
                    objeParent.GetComponent<ControllBanAn>().gm.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform);
                    break;
                case 3:
                    objeParent.GetComponent<ControllBanAn>().gm.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform);
                    break;
            }
        }
        // This first call only seeds lsttranparent (its count becomes 1), so ChildRepeatHuman does
        // not run here.
        RepeatMoveParent(gameObject.transform.parent);
        // vec3 starts at the current position, the first point a rejected drop returns to.
        vec3 = new Vector3(gameObject.transform.parent.position.x, gameObject.transform.parent.position.y, gameObject.transform.parent.position.z);
    }
    /// <summary>
    /// Refreshes the order panel under the parent's child 5. Two labels get one pair of texts below
    /// level 10 and another at level 10 and above. While the coin button's scale is exactly zero,
    /// the stock counter chosen by rddoan decides which of child 0 and child 1 is active; a coin
    /// button with any other scale hides both.
    /// </summary>
    public void ShowBtn()
    {
        // Level 10 is the same threshold at which other methods also act on gmnow and InsDoan1.
        if (ManagerSave.Level >= 10)
        {
            gameObject.transform.parent.GetChild(5).transform.GetChild(2).GetChild(3).GetComponent<Text>().text = "02";
            gameObject.transform.parent.GetChild(5).transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "02?";

            
        }
        else
        {
            gameObject.transform.parent.GetChild(5).transform.GetChild(2).GetChild(3).GetComponent<Text>().text = "01";
            gameObject.transform.parent.GetChild(5).transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "01?";
        }

        // The coin button counts as hidden only when its localScale equals zero on all three axes;
        // LoadRdParent restores that scale from save.
        if (objeParent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale == new Vector3(0, 0, 0))
        {
            // rddoan 1 to 7 picks the stock counter ManagerSave.MonAn1 to MonAn7; any other value
            // leaves both children as they were.
            switch (gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan)
            {
                case 1:
                    // Below level 10 one unit in stock passes; from level 10 the count must exceed
                    // 1. Example: level 12 with MonAn1 at 1 fails 1 > 1, so child 1 is shown and
                    // child 0 hidden.
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn1 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        // The two tests are complementary, so exactly one of child 0 and child 1
                        // ends up active in every case.
                        if (ManagerSave.MonAn1 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // Level 10 and above: two units needed; MonAn1 at 2 passes 2 > 1 and shows
                        // child 0.
                        if (ManagerSave.MonAn1 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn1 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 2 reads MonAn2 with the same thresholds: more than 0 below level 10, more
                // than 1 from level 10.
                case 2:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn2 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn2 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn2 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn2 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 3 reads MonAn3 with the same thresholds.
                case 3:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn3 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn3 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn3 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn3 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 4 reads MonAn4 with the same thresholds.
                case 4:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn4 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn4 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn4 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn4 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 5 reads MonAn5 with the same thresholds.
                case 5:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn5 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn5 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn5 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn5 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 6 reads MonAn6 with the same thresholds.
                case 6:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn6 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn6 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn6 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn6 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
                // rddoan 7 reads MonAn7 with the same thresholds; this is the last handled order
                // kind.
                case 7:
                    if (ManagerSave.Level < 10)
                    {
                        if (ManagerSave.MonAn7 > 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn7 <= 0)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (ManagerSave.MonAn7 > 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(true);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
                        }
                        if (ManagerSave.MonAn7 <= 1)
                        {
                            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                    break;
            }
        }
        // Any nonzero coin button scale hides both children, so the two panel states are never
        // shown alongside the coin button.
        if (objeParent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale != new Vector3(0, 0, 0))
        {
            gameObject.transform.parent.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
            gameObject.transform.parent.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Starts the countdown for the current order once gm's timer bubble (its first child) is
    /// active. Duration grows by 60 seconds per rddoan step, 60 × (rddoan + 1): 1 gives 120, 7
    /// gives 480. A positive timeRemaining, as restored by LoadRdParent, is resumed against that
    /// full length; zero or less starts from the full length.
    /// </summary>
    public void MovingHumanParent()
    {
        // Nothing happens while gm is missing or its bubble is hidden, and checktime stays false,
        // so Update retries every frame until the bubble appears.
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).gameObject.activeSelf == true)
            {
                // timeEnd is repointed to gm's own label, so CountDownTimer writes into that
                // character's bubble and Update reads it back from there.
                timeEnd = gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).
                    transform.GetChild(0).gameObject.GetComponent<Text>();
                // An rddoan outside 1 to 7 matches no case, leaves checktime false and repeats
                // this check next frame.
                switch (gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan)
                {
                    case 1:

                        // HuongDanGame.SaveHD of 0 shortens a fresh first-kind order to 15
                        // seconds: DragObjetc(15, 15) stores 16 and the first tick shows "00:15".
                        // Any other value uses 120 seconds.
                        if (timeRemaining <= 0)
                        {
                            if (HuongDanGame.SaveHD == 0)
                            {
                                DragObjetc(15, 15);
                            }
                            else
                            {
                                DragObjetc(120, 120);
                            }
                          
                        }
                        else
                        {
                            // A resumed timer is measured against 120 seconds whatever SaveHD
                            // holds.
                            DragObjetc(timeRemaining, 120);
                        }
                        // Set in every handled case so Update stops calling this until the
                        // send-off clears it.
                        checktime = true;
                        break;
                    // rddoan 2: fresh start calls DragObjetc(180, 180); TimeEnd stores 181 and the
                    // first tick shows "03:00".
                    case 2:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(180, 180);

                        }
                        else
                        {
                            DragObjetc(timeRemaining, 180);
                        }
                        checktime = true;
                        break;
                    // rddoan 3: 240 seconds, first shown as "04:00".
                    case 3:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(240, 240);

                        }
                        else
                        {
                            DragObjetc(timeRemaining, 240);
                        }
                        checktime = true;
                        break;
                    // rddoan 4: 300 seconds, first shown as "05:00".
                    case 4:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(300, 300);

                        }
                        else
                        {
                            DragObjetc(timeRemaining, 300);
                        }
                        checktime = true;
                        break;
                    // rddoan 5: 360 seconds, first shown as "06:00".
                    case 5:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(360, 360);

                        }
                        else
                        {
                            DragObjetc(timeRemaining, 360);
                        }
                        checktime = true;
                        break;
                    // rddoan 6: 420 seconds, first shown as "07:00".
                    case 6:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(420, 420);

                        }
                        else
                        {
                            DragObjetc(timeRemaining, 420);
                        }
                        checktime = true;
                        break;
                    // rddoan 7: 480 seconds, first shown as "08:00", the longest order handled
                    // here.
                    case 7:
                        if (timeRemaining <= 0)
                        {
                            DragObjetc(480, 480);
                        }
                        else
                        {
                            DragObjetc(timeRemaining, 480);
                        }
                        checktime = true;
                        break;

                }
            }
        }

    }
    /// <summary>
    /// Adjusts sorting orders while the characters leave, in three steps: after a zero-second wait,
    /// 0.3 s later, then 1.5 s after that, 1.8 s in all. gm on seat 2 gets 30 first, gm on seat 0
    /// gets 40 at the second step, and every gm gets 40 at the end; from level 10, gmnow on seat 2
    /// gets 30 and then copies gm's order.
    /// </summary>
    IEnumerator waitlayer()
    {
        // Even a zero-second wait suspends the coroutine, so the first changes land after Update
        // has already set the walking animation and started the paths.
        yield return new WaitForSeconds(0f);
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 2)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = 30;
            }
        }
        // gmnow is used here without a null test, so from level 10 this step needs gmnow to exist
        // whenever PosTargetGmNow is 2.
        if (ManagerSave.Level >= 10)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
            }
        }
        // Second step, 0.3 s after the first.
        yield return new WaitForSeconds(0.3f);
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 0)
        {
            if(gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = 40;
            }
            
        }
        // gmnow on seat 2 now takes whatever order gm holds, so the two characters draw at the
        // same layer from here on; gm must exist for this read.
        if (ManagerSave.Level >= 10)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder;
            }
        }
        // Final step, 1.5 s later: gm ends at 40 whatever seat it used, and from level 10 gmnow
        // copies it whatever its seat.
        yield return new WaitForSeconds(1.5f);
        if(gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = 40;
            if (ManagerSave.Level >= 10)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder;
            }
        }
        
    }
    /// <summary>
    /// Started by the send-off in Update. After 10 seconds, while the 35-second iTween paths are
    /// still running, it destroys gm, and gmnow from level 10, then returns the ControllBanAn flags
    /// below to false and xacdinhvitri to 0.
    /// </summary>
    IEnumerator disablegm()
    {
        yield return new WaitForSeconds(10 );
        // gm must still exist after the wait; from level 10 gmnow must too.
        Destroy(gameObject.transform.parent.GetComponent<ControllBanAn>().gm.gameObject);
        if (ManagerSave.Level >= 10)
        {
            Destroy(gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.gameObject);
        }

        // The flags are reset after the Destroy calls; Destroy takes effect at the end of the
        // frame, so the order within this method does not matter for them.
        gameObject.transform.parent.GetComponent<ControllBanAn>().isCheck = false;
        gameObject.transform.parent.GetComponent<ControllBanAn>().checkmovephucvu = false;
        gameObject.transform.parent.GetComponent<ControllBanAn>().movingphucvu = false;
        gameObject.transform.parent.GetComponent<ControllBanAn>().xacdinhvitri = 0;
        gameObject.transform.parent.GetComponent<ControllBanAn>().checkgoimon = false;
        gameObject.transform.parent.GetComponent<ControllBanAn>().checkspawm = false;
        gameObject.transform.parent.GetComponent<ControllBanAn>().checkshowbutton = false;


    }
    // Update is called once per frame
    void Update()
    {
        // With no gmnow the walk counters drop to 0, so the next gmnow starts at stage 0 of
        // MoveParentGmNow and of MovingHuman.
        if(objeParent.GetComponent<ControllBanAn>().gmnow == null)
        {
            numberbegin = 0;
            demmovehuman = 0;
            countgmnow = 0;
        }

        // Everything about gmnow's walk and seating runs only while gmnow exists.
        if(objeParent.GetComponent<ControllBanAn>().gmnow != null)
        {
            // While both characters exist, gmnow's bubble mirrors gm's: the same active state and
            // the same label text, so one countdown shows on both.
            if(objeParent.GetComponent<ControllBanAn>().gm != null && objeParent.GetComponent<ControllBanAn>().gmnow != null)
            {
                if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).gameObject.activeSelf == true)
                {
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.transform.GetChild(0).gameObject.SetActive(true);
                }
                else
                {
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.transform.GetChild(0).gameObject.SetActive(false);
                }
                // The text is copied each frame rather than driven by a second timer; only gm's
                // label is ever the target of CountDownTimer.
                gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.transform.GetChild(0).
                    transform.GetChild(0).gameObject.GetComponent<Text>().text = gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).
                    transform.GetChild(0).gameObject.GetComponent<Text>().text;

            }
            // Walk order each frame: MoveParentGmNow takes countgmnow to 3, MovingHuman then takes
            // demmovehuman to 2, and the switch below makes the final approach to the seat.
            MoveParentGmNow();
            // At stage 3 MovingHuman runs every frame, but its guard makes it do nothing once
            // gmnow is parented to a seat.
            if (countgmnow == 3)
            {
                MovingHuman(objeParent.GetComponent<ControllBanAn>().gmnow);
            }
            // Final approach at 0.5 world units per second toward PosHuman[PosTargetGmNow].
            // demmovehuman stays 2 after arrival, so the arrival settings are applied again every
            // frame until the send-off sets it to 3.
            if(demmovehuman == 2)
            {
                // A PosTargetGmNow outside 0 to 3 matches no case and gmnow stops at its seat-side
                // point.
                switch(objeParent.GetComponent<ControllBanAn>().PosTargetGmNow)
                {
                    case 0:
                        // MoveTowards never overshoots, so the position eventually equals the seat
                        // point exactly and the arrival branch is reached.
                        objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, objeParent.GetComponent<ControllBanAn>().PosHuman[0].position, .5f * Time.deltaTime);
                        if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].position)
                        {
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            // gmnow was just found on PosHuman[0], so this outer test holds. The
                            // inner pair ties gmnow's animation to gm: frozen while gm sits on no
                            // seat, otherwise the same timeScale as gm.
                            if(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
               || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
               || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
               || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                            {
                                // gm is read here without a null test, so gm must exist while
                                // gmnow finishes its approach.
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
                                }
                                // When gm is seated, gmnow copies its timeScale, which Start set
                                // to 1 with an InsDoan present and 0 without one.
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale;
                                }
                            }
                            // Seat 0 handles only the cogai and bagia tags; other tags keep their
                            // walking animation and the order set while walking.
                            switch (objeParent.GetComponent<ControllBanAn>().gmnow.tag)
                            {
                                case "cogai":

                                    
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "an";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
                                    break;
                                case "bagia":
                                 
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "truoc";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
                                    break;
                            }
                            // Parenting to the seat is what later makes MovingHuman's guard skip
                            // gmnow.
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[0]);
                        }
                        else
                        {
                            // Still walking: order 30 while heading to seat 0.
                            objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
                        }
                        break;
                    // Seat 1 repeats the seat 0 steps with its own point and walking order.
                    case 1:
                        objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, objeParent.GetComponent<ControllBanAn>().PosHuman[1].position, .5f * Time.deltaTime);
                        if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].position)
                        {
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                            {
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
                                }
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale;
                                }
                            }

                            switch (objeParent.GetComponent<ControllBanAn>().gmnow.tag)
                            {
                                case "cogai":

                                    
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "an";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
                                    break;
                                case "bagia":
                                 
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "truoc";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 30;
                                    break;
                            }
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[1]);
                        }
                        else
                        {
                            // Order 29 while walking to seat 1.
                            objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 29;
                        }
                        break;
                    // Seat 2: seated order is 34 and only the thanhnien and onggia tags get a
                    // seated animation.
                    case 2:
                        objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, objeParent.GetComponent<ControllBanAn>().PosHuman[2].position, .5f * Time.deltaTime);
                        if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].position)
                        {
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                            {
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
                                }
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale;
                                }
                            }
                            // Seats 2 and 3 list only thanhnien and onggia; other tags keep their
                            // walking animation.
                            switch (objeParent.GetComponent<ControllBanAn>().gmnow.tag)
                            {
                                case "thanhnien":
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "matsau";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 34;
                                    break;
                                case "onggia":
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "ngoiquaylung";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 34;
                                    break;
                             
                            }
                            // Once parented here, gmnow stays on seat 2 until the send-off moves
                            // it along its path.
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[2]);
                        }
                        else
                        {
                            // Order 25 while walking to seat 2.
                            objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 25;
                        }
                        break;
                    // Seat 3 uses the same tag table and seated order 34 as seat 2.
                    case 3:
                        objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, objeParent.GetComponent<ControllBanAn>().PosHuman[3].position, .5f * Time.deltaTime);
                        if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].position)
                        {
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
              
                            if(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
              || objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                            {
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                && objeParent.GetComponent<ControllBanAn>().gm.transform.position != objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
                                }
                                if (objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[0].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[1].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[3].transform.position
                                || objeParent.GetComponent<ControllBanAn>().gm.transform.position == objeParent.GetComponent<ControllBanAn>().PosHuman[2].transform.position)
                                {
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = objeParent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale;
                                }
                            }
                            switch (objeParent.GetComponent<ControllBanAn>().gmnow.tag)
                            {
                                case "thanhnien":
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "matsau";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 34;
                                    break;
                                case "onggia":
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "ngoiquaylung";
                                    objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 34;
                                    break;

                            }
                            objeParent.GetComponent<ControllBanAn>().gmnow.transform.SetParent(objeParent.GetComponent<ControllBanAn>().PosHuman[3]);
                        }
                        else
                        {
                            // Order 32 while walking to seat 3.
                            objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 32;
                        }
                        break;
                }
                
            }
        }
        // checktime gates MovingHumanParent, so each order's countdown is started only once.
        if(checktime == false)
        {
            MovingHumanParent();
        }

        // When the label reads exactly "00:00" with the bubble shown, gm freezes, InsDoan is
        // destroyed (InsDoan1 too from level 10), the panel's child 4 scales to 0.1 over one
        // second, and the bubble is hidden.
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null && gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).gameObject.activeSelf == true)
        {
            // timeEnd must already point at a label; MovingHumanParent sets it whenever the bubble
            // is active.
            if (timeEnd.text == "00:00")
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 0;
                Destroy(gameObject.transform.parent.GetComponent<ControllBanAn>().InsDoan);
                if(ManagerSave.Level >= 10)
                {
                    Destroy(gameObject.transform.parent.GetComponent<ControllBanAn>().InsDoan1);
                }
                // z is 0 in the target scale; iTween.Hash pairs each key name with the value after
                // it.
                iTween.ScaleTo(gameObject.transform.parent.GetChild(5).transform.GetChild(4).gameObject, iTween.Hash("scale", new Vector3(.1f, .1f, 0), "time", 1f, "easetype", "linear"));
                // Hiding the bubble makes the outer condition false, so this block runs once per
                // expired order.
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // ControllBanAn.clickpice triggers the send-off; it is cleared at the end, so the block
        // runs once per raise.
        if(gameObject.transform.parent.GetComponent<ControllBanAn>().clickpice == true)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null )
            {
                // The sorting steps of waitlayer play out over the next 1.8 seconds while both
                // characters walk away.
                StartCoroutine(waitlayer());
                // thanhnien leaves with "run", every other tag with "go".
                if (gameObject.transform.parent.GetComponent<ControllBanAn>().gm.tag == "thanhnien")
                {
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "run";
                }
                else
                {
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gm.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "go";
                }
                // This calls ControllBanAn's own MovingHuman with gm, not the method of the same
                // name in this class.
                gameObject.transform.parent.GetComponent<ControllBanAn>().MovingHuman(gameObject.transform.parent.GetComponent<ControllBanAn>().gm);
                // gm follows ControllBanAn.LoopMoving1 while gmnow below follows this class's
                // LoopMoving1; both paths take 35 seconds with easeOutQuad.
                iTween.MoveTo(gameObject.transform.parent.GetComponent<ControllBanAn>().gm.gameObject, iTween.Hash("path", gameObject.transform.parent.GetComponent<ControllBanAn>().LoopMoving1, "time", 35, "easetype", "easeOutQuad"));
                // gmnow leaves with gm whenever it exists; its route is the reverse of its
                // walk-in, built by MovingHuman.
                if(gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow != null)
                {
                    // demmovehuman 3 ends the seating branch above, which would otherwise pull
                    // gmnow back toward its seat every frame.
                    demmovehuman = 3;
                    // A 180-degree turn on Y faces gmnow the other way for the walk out, and
                    // timeScale 1 restarts its animation if it was frozen.
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 180, 0);
                    gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().timeScale = 1;
                    // LoopMoving1 holds the route from the last MovingHuman run; a gmnow restored
                    // already seated never ran it, so the array keeps whatever it held before.
                    iTween.MoveTo(gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.gameObject, iTween.Hash("path", LoopMoving1, "time", 35, "easetype", "easeOutQuad"));
                    if(gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.tag == "thanhnien")
                    {
                        gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "run";
                    }
                    else
                    {
                        gameObject.transform.parent.GetComponent<ControllBanAn>().gmnow.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName = "go";
                    }

                }
                // disablegm destroys the characters 10 seconds from now; checktime false lets
                // MovingHumanParent start the next countdown once a gm shows its bubble again.
                StartCoroutine(disablegm());
                checktime = false;
                // Clearing the trigger here is what keeps the send-off from restarting coroutines
                // and paths every frame.
                gameObject.transform.parent.GetComponent<ControllBanAn>().clickpice = false;
                
            }
        }
        // Hold, drag and release are handled only while both ControllButton.crl.Shop and
        // PanelNguyenLieu are closed.
        if (ControllButton.crl.Shop.activeSelf == false && ControllButton.crl.PanelNguyenLieu.activeSelf == false)
        {
            // An open MenuThitNuong hides NenVang, which blocks OnMouseDrag and lets vec3 follow
            // the table again.
            if (ManagerObjectAll.manager.MenuThitNuong.activeSelf == true)
            {
                NenVang.SetActive(false);
            }
            // Copying the parent's colour each frame keeps every listed sprite red while the
            // parent is red and white again once it turns white.
            for (int i = 0; i < ALlChidSprender.Length; i++)
            {
                ALlChidSprender[i].GetComponent<SpriteRenderer>().color = gameObject.transform.parent.GetComponent<SpriteRenderer>().color;
            }
            // vec3 tracks the current position until NenVang is shown, so a rejected drop returns
            // to where the drag began.
            if (NenVang.activeSelf == false)
            {
                vec3 = new Vector3(gameObject.transform.parent.position.x, gameObject.transform.parent.position.y, gameObject.transform.parent.position.z);
            }

            // Vector2.zero as the direction turns the raycast into a point query at the mouse's
            // world position.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            // Only counts as hovering when the collider hit is this very object and carries the
            // colliderbanbep tag; a hit on any other collider counts as leaving.
            if (hit.collider != null && hit.collider.gameObject.tag == "colliderbanbep" && hit.collider.gameObject == gameObject)
            {
                // normalizedTime of 1.0 or more means the hold animation has played through once;
                // NenVang then appears, unlocking the drag, and Load is hidden.
                if (Load.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CircleLoadAnimation"))
                {
                    if (Load.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
                    {
                        NenVang.SetActive(true);
                        Load.SetActive(false);
                    }
                }
                // The prints fire once on entering and once on leaving, because hover_state
                // changes only on transitions.
                if (hover_state == HoverState.NONE)
                {
                    print("mouse enter");
                }
                hover_state = HoverState.HOVER;
            }
            else
            {
                // Moving off the table cancels a hold in progress by hiding Load.
                if (hover_state == HoverState.HOVER)
                {
                    print("mouse exit");
                    Load.SetActive(false);
                }
                hover_state = HoverState.NONE;
            }
            // Press and release are processed only while the pointer is over this collider.
            if (hover_state == HoverState.HOVER)
            {
                // Mouse down starts the hold by showing Load, so the drag unlocks only after the
                // hold animation completes in later frames.
                if (Input.GetMouseButtonDown(0))
                {
                    Load.SetActive(true);
                    // ManagerObjectAll is told which object was pressed.
                    ManagerObjectAll.manager.ClickCurrent(gameObject);
                    if (Load.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CircleLoadAnimation"))
                    {
                        if (Load.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
                        {
                            NenVang.SetActive(true);
                        }
                    }
                    // offset is measured at objeParent's own screen depth so it holds the grab
                    // point for OnMouseDrag.
                    screenPoint = Camera.main.WorldToScreenPoint(objeParent.transform.position);
                    offset = objeParent.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
                    ManagerObjectAll.manager.MenuThitNuong.SetActive(false);
                    print("mouse down");
                }
                // Mouse up ends both hold and drag and decides where the table settles.
                if (Input.GetMouseButtonUp(0))
                {
                    print("mouse up");
                    // Sound plays on every release over this collider, accepted or not.
                    ManagerSound.manager.Sound_5();
                    Load.SetActive(false);
                    NenVang.SetActive(false);
                    // A red tint, a claimed slot or no slot at all sends the parent back to vec3.
                    // OnTriggerStay2D claims the slot with this parent, so for a non-red drop onto
                    // a slot this branch usually fires first and the next test then moves it onto
                    // objpos anyway.
                    if (gameObject.transform.parent.GetComponent<SpriteRenderer>().color == Color.red || ((objpos!= null && objpos.GetComponent<CheckPosTableNull>().obj!= null) || objpos == null)  )
                    {
                        gameObject.transform.parent.position = vec3;
                    }
                    // Not red with a slot under it: the table ends on that slot's position,
                    // replacing any return to vec3 above.
                    if (gameObject.transform.parent.GetComponent<SpriteRenderer>().color != Color.red)
                    {
                        if (objpos != null)
                        {
                            gameObject.transform.parent.position = new Vector3(objpos.transform.position.x, objpos.transform.position.y, objpos.transform.position.z);
                            RepeatMoveParent(gameObject.transform.parent);
                        }
                    }
                    // Clearing MovingCamera's drag flag hands camera control back after the
                    // release.
                    MovingCamera.movecm.checkDragCamera = false;
                    checkdragbanan = false;
                    Vector3 amount = new Vector3(0.05f, 0.05f, 0.05f);
                    // A 0.8-second punch of 0.05 on each axis gives feedback on every release.
                    iTween.PunchScale(objeParent, iTween.Hash("amount", amount, "time", 0.8f));
                    // On PosTable 0, 1, 2, 5 and 10 the camera follows only when its orthographic
                    // size is not 4; elsewhere it always follows. Slots are compared with Vector3
                    // ==, so a table returned to vec3 off any slot takes the else path.
                    if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[0].position 
                        || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[1].position
                        || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[2].position
                        || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[5].position
                        || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[10].position)
                    {
                        // NenVang was hidden just above in this same release, so this test passes
                        // here.
                        if (NenVang.activeSelf == false)
                        {
                            if (MovingCamera.movecm.GetComponent<Camera>().orthographicSize != 4)
                            {
                                iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(gameObject.transform.parent.position.x, gameObject.transform.parent.position.y, -10), "time", .5f, "easetype", "linear"));

                            }
                        }
                    }
                    else
                    {
                        // The camera moves over 0.5 seconds to the table's x and y, keeping z at
                        // -10.
                        iTween.MoveTo(MovingCamera.movecm.gameObject, iTween.Hash("position", new Vector3(gameObject.transform.parent.position.x , gameObject.transform.parent.position.y , -10), "time", .5f, "easetype", "linear"));

                    }
                    
                }
            }

        }

    }

    /// <summary>
    /// Unity calls this every frame while the mouse stays pressed after a press on this collider.
    /// It moves objeParent only once the hold has finished (NenVang shown) and CheckMoveHome is
    /// false.
    /// </summary>
    void OnMouseDrag()
    {
        if (NenVang.activeSelf == true && CheckMoveHome ==false)
        {
            checkdragbanan = true;
            MovingCamera.movecm.checkDragCamera = true;
            // The fixed depth distance is used here, not screenPoint.z; offset then restores the
            // grab point recorded on mouse down.
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            objeParent.transform.position = curPosition;
        }
    }

    /// <summary>
    /// Overlap with a colliderbanbep or collidertuongnha object turns objeParent red, but only
    /// during a drag, so a table resting beside one stays white.
    /// </summary>
    void OnTriggerStay2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            if (checkdragbanan == true)
            {
                objeParent.GetComponent<SpriteRenderer>().color = Color.red;
            }
        }
        // A pos collider becomes objpos and is claimed by writing this parent into its
        // CheckPosTableNull.obj; that claim is what the release test reads.
        if (cl.gameObject.tag == "pos")
        {
            objpos = cl.gameObject;
            cl.gameObject.GetComponent<CheckPosTableNull>().obj = gameObject.transform.parent.gameObject;
        }
    }
    /// <summary>
    /// Leaving a blocking collider restores white at once, even when another blocking collider
    /// still overlaps; the next OnTriggerStay2D during a drag paints red again.
    /// </summary>
    void OnTriggerExit2D(Collider2D cl)
    {
        if (cl.gameObject.tag == "colliderbanbep" || cl.gameObject.tag == "collidertuongnha")
        {
            objeParent.GetComponent<SpriteRenderer>().color = Color.white;
        }
        // Leaving a pos slot drops both objpos and the slot's claim, so a drop after moving off
        // every slot returns to vec3.
        if (cl.gameObject.tag == "pos")
        {
            objpos = null;
            cl.gameObject.GetComponent<CheckPosTableNull>().obj = null;
        }
    }
    /// <summary>
    /// Teleports gm to the seat-side point for the slot the table now stands on. Seats 0 and 3 use
    /// the PosMoveTable entry with the same index as the PosTable slot; seats 1 and 2 use the index
    /// plus 5, so slot 3 with rd 2 gives PosMoveTable[8]. These are the points MovingHuman walks
    /// gmnow to.
    /// </summary>
    public void ChildRepeatHuman()
    {
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 0
            || gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 3)
        {
            // Slots are matched with Vector3 ==, which allows only a tiny difference, so the
            // parent must sit exactly on a PosTable point, as the release snap places it; a
            // position matching no slot leaves gm where it is.
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[0].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[0].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[1].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[1].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[2].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[2].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[3].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[3].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[4].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[4].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[5].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[5].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[6].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[6].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[7].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[7].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[8].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[8].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[9].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[9].transform.position;
            }
            // Example: a table on slot 10 with rd 0 puts gm on PosMoveTable[10].
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[10].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[10].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[11].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[11].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[12].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[12].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[13].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[13].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[14].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[14].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[15].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[15].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[16].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[16].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[17].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[17].transform.position;
            }
        }

        // rd 1 or 2 shifts every index by five, slot 0 to PosMoveTable[5] up to slot 17 to
        // PosMoveTable[22], so PosMoveTable needs at least 23 entries.
        if (gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 1 
            || gameObject.transform.parent.GetComponent<ControllBanAn>().rd == 2)
        {
            // Slot 0 maps to PosMoveTable[5], the same point MovingHuman uses for seats 1 and 2 on
            // slot 0.
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[0].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[5].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[1].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[6].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[2].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[7].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[3].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[8].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[4].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[9].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[5].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[10].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[6].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[11].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[7].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[12].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[8].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[13].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[9].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[14].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[10].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[15].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[11].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[16].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[12].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[17].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[13].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[18].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[14].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[19].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[15].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[20].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[16].position)
            {
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[21].transform.position;
            }
            if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[17].position)
            {
                // Slot 17 maps to PosMoveTable[22], the highest index read anywhere in this class.
                gameObject.transform.parent.GetComponent<ControllBanAn>().gm.transform.position = MangerPosTable.mang.PosMoveTable[22].transform.position;
            }


        }
        
    }

    /// <summary>
    /// Records each placement. From the second call on, and only while gm exists and
    /// ControllBanAn.coutmove is 2, gm is moved to the new slot by ChildRepeatHuman.
    /// </summary>
    public void RepeatMoveParent(Transform trans)
    {
        lsttranparent.Add(trans);
        // Count above 1 excludes the call from Start; every later release onto a slot satisfies it
        // because the list never shrinks.
        if (lsttranparent.Count > 1 && gameObject.transform.parent.GetComponent<ControllBanAn>().gm != null)
        {
            if (gameObject.transform.parent.GetComponent<ControllBanAn>().coutmove == 2)
            {
                ChildRepeatHuman();
            }
        }
    }

    /// <summary>
    /// Finds which PosTable slot the parent stands on and copies that slot's saved group from
    /// ManagerSave: gmnow's seat, gm's seat, the order kind, the coin button scale and the seconds
    /// left. Slot i reads the Key i group; no match leaves every field unchanged.
    /// </summary>
    public void LoadRdParent()
    {
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[0].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key0PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key0RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key0RDOAN;
            // Saved scale goes into x and y with z 0; a saved 0 makes ShowBtn take its stock
            // branch, any other value hides both panel children.
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key0ScaleCoin, ManagerSave.Key0ScaleCoin, 0);
            // A saved value above 0 makes MovingHumanParent resume the countdown instead of
            // restarting it.
            timeRemaining = ManagerSave.Key0CountTime;
        }

        // Slot 1 reads the Key1 group; each later block follows the same pattern with its own
        // index.
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[1].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key1PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key1RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key1RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key1ScaleCoin, ManagerSave.Key1ScaleCoin, 0);
            timeRemaining = ManagerSave.Key1CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[2].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key2PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key2RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key2RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key2ScaleCoin, ManagerSave.Key2ScaleCoin, 0);
            timeRemaining = ManagerSave.Key2CountTime;

        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[3].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key3PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key3RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key3RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key3ScaleCoin, ManagerSave.Key3ScaleCoin, 0);
            timeRemaining = ManagerSave.Key3CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[4].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key4PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key4RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key4RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key4ScaleCoin, ManagerSave.Key4ScaleCoin, 0);
            timeRemaining = ManagerSave.Key4CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[5].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key5PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key5RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key5RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key5ScaleCoin, ManagerSave.Key5ScaleCoin, 0);
            timeRemaining = ManagerSave.Key5CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[6].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key6PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key6RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key6RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key6ScaleCoin, ManagerSave.Key6ScaleCoin, 0);
            timeRemaining = ManagerSave.Key6CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[7].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key7PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key7RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key7RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key7ScaleCoin, ManagerSave.Key7ScaleCoin, 0);
            timeRemaining = ManagerSave.Key7CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[8].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key8PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key8RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key8RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key8ScaleCoin, ManagerSave.Key8ScaleCoin, 0);
            timeRemaining = ManagerSave.Key8CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[9].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key9PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key9RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key9RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key9ScaleCoin, ManagerSave.Key9ScaleCoin, 0);
            timeRemaining = ManagerSave.Key9CountTime;
        }
        // Example: a table on slot 10 takes Key10PosTarget, Key10RD, Key10RDOAN, Key10ScaleCoin
        // and Key10CountTime.
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[10].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key10PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key10RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key10RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key10ScaleCoin, ManagerSave.Key10ScaleCoin, 0);
            timeRemaining = ManagerSave.Key10CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[11].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key11PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key11RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key11RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key11ScaleCoin, ManagerSave.Key11ScaleCoin, 0);
            timeRemaining = ManagerSave.Key11CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[12].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key12PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key12RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key12RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key12ScaleCoin, ManagerSave.Key12ScaleCoin, 0);
            timeRemaining = ManagerSave.Key12CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[13].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key13PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key13RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key13RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key13ScaleCoin, ManagerSave.Key13ScaleCoin, 0);
            timeRemaining = ManagerSave.Key13CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[14].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key14PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key14RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key14RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key14ScaleCoin, ManagerSave.Key14ScaleCoin, 0);
            timeRemaining = ManagerSave.Key14CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[15].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key15PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key15RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key15RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key15ScaleCoin, ManagerSave.Key15ScaleCoin, 0);
            timeRemaining = ManagerSave.Key15CountTime;
        }
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[16].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key16PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key16RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key16RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key16ScaleCoin, ManagerSave.Key16ScaleCoin, 0);
            timeRemaining = ManagerSave.Key16CountTime;
        }
        // Slot 17 is the last one read, so PosTable needs at least 18 entries.
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[17].position)
        {
            gameObject.transform.parent.GetComponent<ControllBanAn>().PosTargetGmNow = ManagerSave.Key17PosTarget;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rd = ManagerSave.Key17RD;
            gameObject.transform.parent.GetComponent<ControllBanAn>().rddoan = ManagerSave.Key17RDOAN;
            gameObject.transform.parent.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ManagerSave.Key17ScaleCoin, ManagerSave.Key17ScaleCoin, 0);
            timeRemaining = ManagerSave.Key17CountTime;
        }
    }
    /// <summary>
    /// Walks gmnow along the shared route left[2], poschung, poschung1 at 0.5 units per second, one
    /// stage per countgmnow value. Arrival tests are not gated by the stage, so a stage change and
    /// the next move can fall in the same frame, and gmnow standing exactly on one of these points
    /// sets that stage again.
    /// </summary>
    public void MoveParentGmNow()
    {
        if (objeParent.GetComponent<ControllBanAn>().gmnow != null)
        {
            if (countgmnow == 0)
            {
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, ManagerObjectAll.manager.left[2].position, .5f * Time.deltaTime);
            }
            // Reaching left[2] resets rotation and moves to stage 1.
            if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == ManagerObjectAll.manager.left[2].position)
            {
                countgmnow = 1;
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0); 
            }
            // Stage 1 heads for poschung.
            if (countgmnow == 1)
            {
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, ManagerObjectAll.manager.poschung.position, .5f * Time.deltaTime);
            }
            // At poschung gmnow's sorting order becomes 40 and stage 2 begins.
            if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == ManagerObjectAll.manager.poschung.position)
            {
                countgmnow = 2;
                objeParent.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = 40;
            }
            if (countgmnow == 2)
            {
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.position = Vector3.MoveTowards(objeParent.GetComponent<ControllBanAn>().gmnow.transform.position, ManagerObjectAll.manager.poschung1.position, .5f * Time.deltaTime);
            }
            // At poschung1 changeRotation may briefly turn gmnow for slots 15 to 17, and stage 3
            // hands the walk to MovingHuman via Update.
            if (objeParent.GetComponent<ControllBanAn>().gmnow.transform.position == ManagerObjectAll.manager.poschung1.position)
            {
                changeRotation();
                countgmnow = 3;
            }
        }
    }
    /// <summary>
    /// Runs while gm1 is not yet parented to one of the four seats. For the table's slot and seat
    /// group (PosTargetGmNow 1 or 2, or 0 or 3) it rebuilds LoopMoving1 and walks gm1 in two
    /// stages: to an entry waypoint (demmovehuman 0), then to the seat-side PosMoveTable point (1).
    /// Update takes over at stage 2.
    /// </summary>
    public void MovingHuman(GameObject gm1)
    {
        // A seated gm1 fails this test, which is how Start's restored characters and arrived
        // characters skip the whole method.
        if (gm1 != null && gm1.transform.parent != objeParent.GetComponent<ControllBanAn>().PosHuman[0]
           && gm1.transform.parent != objeParent.GetComponent<ControllBanAn>().PosHuman[1]
           && gm1.transform.parent != objeParent.GetComponent<ControllBanAn>().PosHuman[2]
           && gm1.transform.parent != objeParent.GetComponent<ControllBanAn>().PosHuman[3])
        {
            // Slot 0: seats 1 and 2 enter via PosBegin2 to PosMoveTable[5]; seats 0 and 3 via
            // Posbegin3 to PosMoveTable[0].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[0].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    // LoopMoving1 lists the seat-side point, the entry waypoint, poschung1,
                    // poschung, left[1] and left[0]: the walk-in in reverse, used when gmnow
                    // leaves.
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[5],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };

                    // Stages 0 and 1 are tested in sequence, so reaching the waypoint and starting
                    // toward the seat-side point can share a frame.
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[5].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[5].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                // A PosTargetGmNow outside 0 to 3 matches neither group, so gm1 does not move and
                // LoopMoving1 keeps its previous route.
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[0],
                        MangerPosTable.mang.Posbegin3,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.Posbegin3.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.Posbegin3.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[0].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[0].position)
                        {
                            // Seats 0 and 3 arrive turned 200 degrees on Y; Update resets rotation
                            // once gmnow reaches its seat.
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
            // Slot 1: seats 1 and 2 via PosBegin2 to PosMoveTable[6]; seats 0 and 3 via Posbegin3
            // to PosMoveTable[1].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[1].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[6],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[6].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[6].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[1],
                        MangerPosTable.mang.Posbegin3,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.Posbegin3.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.Posbegin3.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[1].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[1].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 2: PosBegin2 to PosMoveTable[7] for seats 1 and 2; Posbegin3 to PosMoveTable[2]
            // for seats 0 and 3.
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[2].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[7],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[7].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[7].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[2],
                        MangerPosTable.mang.Posbegin3,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.Posbegin3.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.Posbegin3.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[2].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[2].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 3: PosBegin2 to PosMoveTable[8]; Posbegin3 to PosMoveTable[3].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[3].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[8],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[8].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[8].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[3],
                        MangerPosTable.mang.Posbegin3,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.Posbegin3.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.Posbegin3.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[3].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[3].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }

            // Slot 4: PosBegin2 to PosMoveTable[9]; Posbegin3 to PosMoveTable[4]. Slots 0 to 4
            // share these two entry waypoints.
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[4].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[9],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[9].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[9].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[4],
                        MangerPosTable.mang.Posbegin3,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.Posbegin3.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.Posbegin3.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[4].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[4].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // From slot 5 the waypoints shift: seats 1 and 2 enter via PosBegin1 to
            // PosMoveTable[10], seats 0 and 3 via PosBegin2 to PosMoveTable[5]. Slots 5 to 9
            // follow this pair.
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[5].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[10],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[10].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[10].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[5],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[5].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[5].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 6: PosBegin1 to PosMoveTable[11]; PosBegin2 to PosMoveTable[6].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[6].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[11],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[11].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[11].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[6],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[6].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[6].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 7: PosBegin1 to PosMoveTable[12]; PosBegin2 to PosMoveTable[7].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[7].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[12],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[12].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[12].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[7],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[7].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[7].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 8: PosBegin1 to PosMoveTable[13]; PosBegin2 to PosMoveTable[8].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[8].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[13],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[13].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[13].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[8],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[8].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[8].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }

            // Slot 9: PosBegin1 to PosMoveTable[14]; PosBegin2 to PosMoveTable[9].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[9].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[14],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[14].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[14].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[9],
                        MangerPosTable.mang.PosBegin2,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin2.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin2.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[9].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[9].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slots 10 to 14 shift again: seats 1 and 2 enter via PosBegin, seats 0 and 3 via
            // PosBegin1; slot 10 ends at PosMoveTable[15] or PosMoveTable[10].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[10].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[15],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[15].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[15].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[10],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[10].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[10].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 11: PosBegin to PosMoveTable[16]; PosBegin1 to PosMoveTable[11].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[11].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[16],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[16].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[16].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[11],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[11].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[11].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }

            // Slot 12: PosBegin to PosMoveTable[17]; PosBegin1 to PosMoveTable[12].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[12].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[17],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[17].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[17].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[12],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[12].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[12].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
            // Slot 13 assigns the seats 1 and 2 route before testing the seat; for seats 0 and 3
            // it is replaced just below. Seats 1 and 2 go via PosBegin to PosMoveTable[18].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[13].position)
            {
                LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[18],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[18].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[18].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                // Seats 0 and 3 on slot 13: PosBegin1 to PosMoveTable[13].
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[13],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[13].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[13].position)
                        {
                            demmovehuman = 2;
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                        }
                    }
                }
            }
            // Slot 14: PosBegin to PosMoveTable[19]; PosBegin1 to PosMoveTable[14].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[14].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[19],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[19].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[19].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[14],
                        MangerPosTable.mang.PosBegin1,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin1.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin1.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[14].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[14].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
            // Slots 15 to 17 give seats 1 and 2 a longer entry: numberbegin walks gm1 from
            // PosBegin to PosBegin4, turned 200 degrees, then to PosBegin5, turned back to 0,
            // before stage 1 goes to PosMoveTable[20].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[15].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    // Eight points here, so the route out retraces PosBegin5 and PosBegin4 before
                    // the shared points.
                    LoopMoving1 = new Transform[8] { MangerPosTable.mang.PosMoveTable[20],MangerPosTable.mang.PosBegin5, MangerPosTable.mang.PosBegin4,
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        // numberbegin is reset only in Update when gmnow is null, so a new gmnow
                        // on these slots always starts from PosBegin.
                        if (numberbegin == 0)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                            {
                                numberbegin = 1;
                            }
                        }
                        // The sub-stages are tested in sequence like the main ones, so consecutive
                        // sub-stages can advance in one frame.
                        if (numberbegin == 1)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin4.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin4.position)
                            {
                                numberbegin = 2;
                                gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            }
            }
                        // Reaching PosBegin5 sets demmovehuman to 1 and ends the numberbegin
                        // chain.
                        if (numberbegin == 2)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin5.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin5.position)
                            {
                                demmovehuman = 1;
                                gm1.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            }
                        }
                    }
                    // Stage 1 for slot 15 heads for PosMoveTable[20].
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[20].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[20].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                // Seats 0 and 3 on slot 15 use the short entry, PosBegin to PosMoveTable[15].
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[15],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[15].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[15].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
            // Slot 16: the long entry ends at PosMoveTable[21] for seats 1 and 2; seats 0 and 3 go
            // via PosBegin to PosMoveTable[16].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[16].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[8] { MangerPosTable.mang.PosMoveTable[21],MangerPosTable.mang.PosBegin5, MangerPosTable.mang.PosBegin4, MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        if (numberbegin == 0)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                            {
                                numberbegin = 1;
                            }
                        }
                        if (numberbegin == 1)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin4.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin4.position)
                            {
                                numberbegin = 2;
                                gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            }
                        }
                        if (numberbegin == 2)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin5.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin5.position)
                            {
                                demmovehuman = 1;
                                gm1.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            }
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[21].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[21].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[16],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[16].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[16].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
            // Slot 17: the long entry ends at PosMoveTable[22]; seats 0 and 3 go via PosBegin to
            // PosMoveTable[17].
            if (objeParent.gameObject.transform.position == MangerPosTable.mang.PosTable[17].position)
            {
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 1 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 2)
                {
                    LoopMoving1 = new Transform[8] { MangerPosTable.mang.PosMoveTable[22],MangerPosTable.mang.PosBegin5, MangerPosTable.mang.PosBegin4, MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        if (numberbegin == 0)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                            {
                                numberbegin = 1;
                            }
                        }
                        if (numberbegin == 1)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin4.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin4.position)
                            {
                                numberbegin = 2;
                                gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            }
                        }
                        if (numberbegin == 2)
                        {
                            gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin5.position, .5f * Time.deltaTime);
                            if (gm1.transform.position == MangerPosTable.mang.PosBegin5.position)
                            {
                                demmovehuman = 1;
                                gm1.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            }
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[22].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[22].position)
                        {
                            demmovehuman = 2;
                        }
                    }

                }
                if (objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 0 || objeParent.GetComponent<ControllBanAn>().PosTargetGmNow == 3)
                {
                    LoopMoving1 = new Transform[6] { MangerPosTable.mang.PosMoveTable[17],
                        MangerPosTable.mang.PosBegin,
                        ManagerObjectAll.manager.poschung1,
                        ManagerObjectAll.manager.poschung,
                        ManagerObjectAll.manager.left[1],
                        ManagerObjectAll.manager.left[0]
                       };
                    if (demmovehuman == 0)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosBegin.position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosBegin.position)
                        {
                            demmovehuman = 1;
                        }
                    }
                    if (demmovehuman == 1)
                    {
                        gm1.transform.position = Vector3.MoveTowards(gm1.transform.position, MangerPosTable.mang.PosMoveTable[17].position, .5f * Time.deltaTime);
                        if (gm1.transform.position == MangerPosTable.mang.PosMoveTable[17].position)
                        {
                            gm1.transform.localRotation = Quaternion.Euler(0, 200, 0);
                            demmovehuman = 2;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called when gmnow reaches poschung1. Only slots 15 to 17 are affected: there gmnow is turned
    /// 200 degrees on Y and ahihi turns it back two seconds later.
    /// </summary>
    public void changeRotation()
    {
        if (gameObject.transform.parent.position == MangerPosTable.mang.PosTable[17].position
                || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[16].position
                || gameObject.transform.parent.position == MangerPosTable.mang.PosTable[15].position)
        {
            // Below level 10 the turn is skipped, even on these slots.
            if(ManagerSave.Level >= 10)
            {
                objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 200, 0);
                StartCoroutine(ahihi());
            }
        }
    }
    /// <summary>
    /// Two seconds after the turn, rotation returns to zero.
    /// </summary>
    IEnumerator ahihi()
    {
        yield return new WaitForSeconds(2.0f);
        // The null test covers gmnow being destroyed during the wait.
        if(objeParent.GetComponent<ControllBanAn>().gmnow != null)
        {
            objeParent.GetComponent<ControllBanAn>().gmnow.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
    /// <summary>
    /// From level 5, leaving the collider hides ControllButton.crl.Sell two seconds later.
    /// </summary>
    void OnMouseExit()
    {
        if(ManagerSave.Level >= 5)
        {
            StartCoroutine(waitflase());
        }
    }
    /// <summary>
    /// Each exit starts its own coroutine, so re-entering within the two seconds does not cancel a
    /// pending hide.
    /// </summary>
    IEnumerator waitflase()
    {
        yield return new WaitForSeconds(2f);
        ControllButton.crl.Sell.SetActive(false);
    }
    /// <summary>
    /// From level 5, a press on this collider registers the table for ControllButton and shows
    /// Sell.
    /// </summary>
    void OnMouseDown()
    {
        if (ManagerSave.Level >= 5)
        {
            // List.Add keeps duplicates, so repeated presses add the same parent to lstsell again.
            ControllButton.lstsell.Add(gameObject.transform.parent.gameObject);
            ControllButton.crl.Sell.SetActive(true);
        }
    }

}
