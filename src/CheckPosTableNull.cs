/*
 * Keeps PlayerPrefs in step with the object on one position slot. Once a second it finds which
 * PosTable entry shares this GameObject's world position. It then writes that slot's keys from
 * obj, or deletes them when obj is null. Every key is "Key" plus the slot index plus a suffix, so
 * slot 3 uses Key3, Key3Human, Key3RD and so on. Objects tagged Obstacles store a timer, a coin
 * scale, two ints and the names of gm, gmnow and InsDoan; other tags store two counters and
 * Nuongthitdemo item names. The Save helpers each write one or two values and flush, and three of
 * them write only when a child stands at a known anchor point.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance watches its own position and the object in obj. Several can exist side by side, but
/// the static check points at only one of them.
/// </summary>
public class CheckPosTableNull: MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. With several instances in a scene, whichever Awake runs last is the one
    /// that other code reaches through check.
    /// </summary>
    public static CheckPosTableNull check;
    /// <summary>
    /// The object currently on this slot, set from outside this class. Null, or a destroyed object
    /// (which Unity's == treats as null), makes the next tick delete the slot's keys instead of
    /// writing them. Its tag picks between the Obstacles layout and the bep layouts.
    /// </summary>
    public GameObject obj;
    /// <summary>
    /// Slot index from this tick's position search, or -1 when no PosTable entry matches.
    /// </summary>
    int j;
    /// <summary>
    /// Unity runs Awake before Start for objects loaded with the scene, so check is already set
    /// when other scripts' Start methods read it.
    /// </summary>
    void Awake()
    {
        check = this;
    }
    /// <summary>
    /// Starts the save loop only once the component is live, so nothing is written before the
    /// scene's objects have been set up in Awake.
    /// </summary>
    void Start()
    {
        // The method is named by a string, so renaming SaveDataAll stops the saving without a
        // compile error. A first delay of 0 runs the first save in this same frame, then once
        // every second after that.
        InvokeRepeating("SaveDataAll", 0f, 1f);
    }

    /// <summary>
    /// Called on each tick by InvokeRepeating. The slot index has to be found before either switch,
    /// because both the case that runs and every key name come from j. The two if blocks test obj
    /// in opposite ways, so one tick either writes one slot or clears it, never both.
    /// </summary>
    void SaveDataAll()
    {
        // Finds which saved slot this object sits on by comparing world positions. When several
        // entries match, the highest index wins. When none match, j is -1, which no case below
        // handles, so no slot's keys are written or cleared.
        j = -1;
        // Reads the shared table through MangerPosTable.mang, so that singleton must already be
        // set when the first tick runs, which with a 0 second delay is the Start frame itself.
        for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++)
        {
            // Unity's Vector3 == treats two vectors as equal when they differ by only a tiny
            // amount. A slot therefore matches only when this object sits on it almost exactly;
            // any visible offset leaves j at -1.
            if (gameObject.transform.position == MangerPosTable.mang.PosTable[i].transform.position)
            {
                j = i;
            }
        }
        // Write path, taken when obj refers to a live object.
        if (obj != null)
        {
            // The cases cover 0 to 17, so a match at index 18 or above writes nothing, just as if
            // no entry matched.
            switch (j)
            {
                // Slot 0, worked through: an obj named Ban on this slot stores the string Ban0
                // under Key0, because C# joins the name and the int j as text.
                case 0:
                    SaveTable("Key0", obj.name + j);
                    // The tag test is an exact, case-sensitive string comparison. Obstacles reads
                    // ControllBanAn and MovingBanAn, and every other tag takes the else branch,
                    // which reads ControllerBanbep. obj must carry the component its branch
                    // expects.
                    if (obj.tag == "Obstacles")
                    {
                        // GetChild(4) is the fifth child, so obj needs at least five children with
                        // a MovingBanAn on the fifth. Its timeRemaining is passed on as an int.
                        SaveCountTime("Key0CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        // Only the x component of the coin button's local scale is kept, as a
                        // float; y and z are not stored.
                        SaveScaleCoin("Key0ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        // rd and rddoan are written together in one call with one flush, under
                        // Key0RD and Key0RDOAN.
                        SaveDataTable("Key0RD", obj.GetComponent<ControllBanAn>().rd, "Key0RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        // PosTarget and the two Gmnow keys are written or deleted only once
                        // ManagerSave.Level reaches 10. Below that, whatever those keys hold is
                        // left untouched.
                        if(ManagerSave.Level >= 10){
                            // PosTargetGmNow is an int on ControllBanAn and is stored as it is.
                            SaveDataTableGmnow("Key0PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        // gm decides between writing and clearing the Human keys. When gm is set,
                        // SaveHumanTable still skips the write unless gm stands on one of the four
                        // PosHuman points, so a gm elsewhere leaves Key0Human with its earlier
                        // value.
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            // IsCheck receives gm's MeshRenderer sortingOrder, so gm must have a
                            // MeshRenderer for this line to complete.
                            SaveHumanTable("Key0Human", obj.GetComponent<ControllBanAn>().gm.name, "Key0IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                // At level 10 and above, gmnow must also be non-null whenever gm
                                // is set, since its name and renderer are read here. The write
                                // itself is gated on gm's position, not on gmnow's.
                                SaveHumanTableGmnow("Key0Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key0LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            // With no gm, both Human keys are removed in this tick, so the slot
                            // reads back with no Human entry until gm is set again.
                            PlayerPrefs.DeleteKey("Key0Human");
                            PlayerPrefs.DeleteKey("Key0IsCheck");
                            // The Gmnow pair is cleared only at level 10 and above, matching the
                            // level gate on writing it.
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key0Gmnow");
                                PlayerPrefs.DeleteKey("Key0LayerGmnow");
                            }
                        }
                        // InsDoan follows the same pattern as gm: when it is present its name may
                        // be saved, and when it is absent Key0DoAN is deleted.
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            // SaveInsDoanTable writes only when InsDoan's parent is one of the
                            // first four PosDoAn transforms. An InsDoan parented elsewhere leaves
                            // the older name in place.
                            SaveInsDoanTable("Key0DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            // Deleting here means a slot whose InsDoan is gone reads back with no
                            // DoAN value. An InsDoan with another parent, by contrast, keeps its
                            // old one.
                            PlayerPrefs.DeleteKey("Key0DoAN");
                        }
                    }
                    else
                    {
                        // The non-Obstacles branch writes both counters on every tick, even for
                        // tags that match neither bep group below.
                        SaveDemInsDoBep("Key0InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key0DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        // Objects tagged bep1 to bep3 keep their item holders at children 1 to 3;
                        // child 0 is never read.
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            // All holders write to the same Key0NameIns, so the last non-null one
                            // wins. Example: child 1 holds an item named A, child 2 is empty and
                            // child 3 holds B; the loop writes A, then B, and B remains. When all
                            // three are empty nothing is written and the old name stays.
                            for (int o = 1; o < 4; o++)
                            {
                                // obj needs at least four children here, and each of children 1 to
                                // 3 must carry a Nuongthitdemo.
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key0NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        // bep4 and bep5 read only child 1, so obj needs at least two children and
                        // can store only one name.
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key0NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                        
                    }
                    break;
                // Slot 1 repeats the slot 0 layout with every key prefixed Key1. An obj named Ban
                // here stores Ban1.
                case 1:
                    SaveTable("Key1", obj.name + j);
                    // An object tagged obstacles in lower case fails this exact comparison and
                    // takes the bep branch, reading ControllerBanbep instead.
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                       // The timer is read afresh on each tick, so Key1CountTime can trail the
                       // live timeRemaining by up to one second of play.
                       SaveCountTime("Key1CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key1ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key1RD", obj.GetComponent<ControllBanAn>().rd, "Key1RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key1PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        // Each GetComponent<ControllBanAn>() call here looks the component up
                        // again on obj, and all of them return the same component.
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key1Human", obj.GetComponent<ControllBanAn>().gm.name, "Key1IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key1Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key1LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key1Human");
                            PlayerPrefs.DeleteKey("Key1IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key1Gmnow");
                                PlayerPrefs.DeleteKey("Key1LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key1DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key1DoAN");
                        }
                    }
                    else
                    {
                        // For a bep object on slot 1, Key1InsDoBep takes DemInsDoAn and
                        // Key1DemComplete takes DemInsDoAnComplete.
                        SaveDemInsDoBep("Key1InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key1DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key1NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key1NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 2: for an Obstacles object, Key2, Key2CountTime, Key2ScaleCoin, Key2RD and
                // Key2RDOAN are written on each tick, and Key2PosTarget is added at level 10 or
                // more.
                case 2:
                    SaveTable("Key2", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key2CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key2ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key2RD", obj.GetComponent<ControllBanAn>().rd, "Key2RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key2PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            // Key2Human gets gm's name and Key2IsCheck its sortingOrder. The
                            // helper sets both before one flush, or sets neither.
                            SaveHumanTable("Key2Human", obj.GetComponent<ControllBanAn>().gm.name, "Key2IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);

                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key2Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key2LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key2Human");
                            PlayerPrefs.DeleteKey("Key2IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key2Gmnow");
                                PlayerPrefs.DeleteKey("Key2LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key2DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key2DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key2InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key2DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        // A bep object on slot 2 writes Key2InsDoBep, Key2DemComplete and, when a
                        // holder has an item, Key2NameIns.
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key2NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key2NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 3, traced at Level 12 with gm on a PosHuman point and InsDoan under
                // PosDoAn[2]: eleven keys are written. They are Key3, Key3CountTime,
                // Key3ScaleCoin, Key3RD, Key3RDOAN, Key3PosTarget, Key3Human, Key3IsCheck,
                // Key3Gmnow, Key3LayerGmnow and Key3DoAN.
                case 3:
                    SaveTable("Key3", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key3CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key3ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key3RD", obj.GetComponent<ControllBanAn>().rd, "Key3RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key3PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        // If gm is set but off every PosHuman point, this branch neither writes
                        // nor deletes Key3Human in this tick.
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key3Human", obj.GetComponent<ControllBanAn>().gm.name, "Key3IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key3Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key3LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key3Human");
                            PlayerPrefs.DeleteKey("Key3IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key3Gmnow");
                                PlayerPrefs.DeleteKey("Key3LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key3DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key3DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key3InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key3DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key3NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key3NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 4, traced at Level 5: the PosTarget and Gmnow writes are skipped. An
                // Obstacles object here writes Key4, the timer, coin scale and RD pair, plus the
                // Human pair and DoAN when their position tests pass.
                case 4:
                    SaveTable("Key4", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key4CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key4ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key4RD", obj.GetComponent<ControllBanAn>().rd, "Key4RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key4PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        // The gm test runs after the ints above, so the timer and RD values reach
                        // disk even when the Human save is skipped.
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key4Human", obj.GetComponent<ControllBanAn>().gm.name, "Key4IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key4Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key4LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key4Human");
                            PlayerPrefs.DeleteKey("Key4IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key4Gmnow");
                                PlayerPrefs.DeleteKey("Key4LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key4DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key4DoAN");
                        }

                    }
                    else
                    {
                        SaveDemInsDoBep("Key4InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key4DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        // On slot 4, a bep3 object with only child 2 holding an item writes that
                        // one name to Key4NameIns.
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key4NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key4NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 5: if gm is null, Key5Human and Key5IsCheck are deleted in this tick. They
                // stay absent until a later tick finds gm set and standing on a PosHuman point.
                case 5:
                    SaveTable("Key5", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                       SaveCountTime("Key5CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key5ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key5RD", obj.GetComponent<ControllBanAn>().rd, "Key5RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key5PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key5Human", obj.GetComponent<ControllBanAn>().gm.name, "Key5IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key5Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key5LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key5Human");
                            PlayerPrefs.DeleteKey("Key5IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key5Gmnow");
                                PlayerPrefs.DeleteKey("Key5LayerGmnow");
                            }
                        }
                        // On slot 5, the DoAN key is written or cleared separately from the Human
                        // keys, so the two can disagree, for example with a Human entry present
                        // and no DoAN entry.
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key5DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key5DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key5InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key5DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key5NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key5NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 6: a bep2 object with items in children 1 and 3 writes Key6 and the two
                // counters, then writes Key6NameIns twice, ending with child 3's item name.
                case 6:
                    SaveTable("Key6", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key6CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key6ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key6RD", obj.GetComponent<ControllBanAn>().rd, "Key6RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key6PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key6Human", obj.GetComponent<ControllBanAn>().gm.name, "Key6IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key6Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key6LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key6Human");
                            PlayerPrefs.DeleteKey("Key6IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key6Gmnow");
                                PlayerPrefs.DeleteKey("Key6LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key6DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key6DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key6InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key6DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        // The three tags are joined with ||, so any one of bep1, bep2 or bep3
                        // takes this loop; a bep4 object fails it and falls to the next test.
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key6NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key6NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 7: a bep5 object reads only child 1's Nuongthitdemo. If that holder is
                // empty, Key7NameIns keeps what an earlier tick wrote.
                case 7:
                    SaveTable("Key7", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key7CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key7ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key7RD", obj.GetComponent<ControllBanAn>().rd, "Key7RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key7PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key7Human", obj.GetComponent<ControllBanAn>().gm.name, "Key7IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key7Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key7LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key7Human");
                            PlayerPrefs.DeleteKey("Key7IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key7Gmnow");
                                PlayerPrefs.DeleteKey("Key7LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key7DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key7DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key7InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key7DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key7NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key7NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 8: an object tagged with something other than Obstacles or bep1 to bep5
                // still writes Key8, Key8InsDoBep and Key8DemComplete, but no NameIns.
                case 8:
                    SaveTable("Key8", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key8CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key8ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key8RD", obj.GetComponent<ControllBanAn>().rd, "Key8RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key8PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key8Human", obj.GetComponent<ControllBanAn>().gm.name, "Key8IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key8Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key8LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key8Human");
                            PlayerPrefs.DeleteKey("Key8IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key8Gmnow");
                                PlayerPrefs.DeleteKey("Key8LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key8DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key8DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key8InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key8DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key8NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key8NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 9: each write in this case flushes on its own, so one Obstacles tick here
                // can trigger up to eight PlayerPrefs.Save calls.
                case 9:
                    SaveTable("Key9", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key9CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key9ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key9RD", obj.GetComponent<ControllBanAn>().rd, "Key9RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key9PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key9Human", obj.GetComponent<ControllBanAn>().gm.name, "Key9IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key9Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key9LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key9Human");
                            PlayerPrefs.DeleteKey("Key9IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key9Gmnow");
                                PlayerPrefs.DeleteKey("Key9LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key9DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key9DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key9InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key9DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key9NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key9NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 10 is the first two-digit slot. Its keys start with Key10, and every suffix
                // used starts with a letter, so slot 1's keys such as Key1RD never share a name
                // with slot 10's.
                case 10:
                    // The stored string ends in two digits from here on; for example an obj named
                    // Ban stores Ban10.
                    SaveTable("Key10", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key10CountTime", obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key10ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key10RD", obj.GetComponent<ControllBanAn>().rd, "Key10RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key10PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key10Human", obj.GetComponent<ControllBanAn>().gm.name, "Key10IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key10Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key10LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key10Human");
                            PlayerPrefs.DeleteKey("Key10IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key10Gmnow");
                                PlayerPrefs.DeleteKey("Key10LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key10DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key10DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key10InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key10DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key10NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key10NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 11: an obj named Ban stores Ban11 under Key11. The other keys follow the
                // same Key11 plus suffix pattern.
                case 11:
                    SaveTable("Key11", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        SaveCountTime("Key11CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key11ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key11RD", obj.GetComponent<ControllBanAn>().rd, "Key11RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key11PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key11Human", obj.GetComponent<ControllBanAn>().gm.name, "Key11IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key11Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key11LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key11Human");
                            PlayerPrefs.DeleteKey("Key11IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key11Gmnow");
                                PlayerPrefs.DeleteKey("Key11LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key11DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key11DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key11InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key11DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key11NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key11NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 12: when InsDoan is set but parented outside PosDoAn[0] to PosDoAn[3], no
                // DoAN write and no DoAN delete happens in this tick.
                case 12:
                    SaveTable("Key12", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key12CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key12ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key12RD", obj.GetComponent<ControllBanAn>().rd, "Key12RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key12PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key12Human", obj.GetComponent<ControllBanAn>().gm.name, "Key12IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key12Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key12LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key12Human");
                            PlayerPrefs.DeleteKey("Key12IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key12Gmnow");
                                PlayerPrefs.DeleteKey("Key12LayerGmnow");
                            }
                        }
                        // InsDoan's name is read before the parent test inside the helper, so
                        // InsDoan only has to be non-null here.
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key12DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key12DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key12InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key12DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key12NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key12NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 13: at Level 10 or more with gm null, four keys are deleted: Key13Human,
                // Key13IsCheck, Key13Gmnow and Key13LayerGmnow.
                case 13:
                    SaveTable("Key13", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key13CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key13ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key13RD", obj.GetComponent<ControllBanAn>().rd, "Key13RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key13PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key13Human", obj.GetComponent<ControllBanAn>().gm.name, "Key13IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key13Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key13LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key13Human");
                            PlayerPrefs.DeleteKey("Key13IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key13Gmnow");
                                PlayerPrefs.DeleteKey("Key13LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key13DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key13DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key13InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key13DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key13NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key13NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 14 is the last slot, counting up from 0, that writes the Human keys without
                // running the position-based delete.
                case 14:
                    SaveTable("Key14", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key14CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key14ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key14RD", obj.GetComponent<ControllBanAn>().rd, "Key14RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key14PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key14Human", obj.GetComponent<ControllBanAn>().gm.name, "Key14IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                SaveHumanTableGmnow("Key14Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key14LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key14Human");
                            PlayerPrefs.DeleteKey("Key14IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key14Gmnow");
                                PlayerPrefs.DeleteKey("Key14LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key14DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key14DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key14InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key14DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key14NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key14NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 15 adds a DeleteKeyHuman step before the save. Its test is the exact
                // opposite of SaveHumanTable's, so within one tick only one of them acts. gm on a
                // PosHuman point rewrites Key15Human; gm elsewhere removes it.
                case 15:
                    SaveTable("Key15", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key15CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key15ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key15RD", obj.GetComponent<ControllBanAn>().rd, "Key15RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key15PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            // Only the Human key is deleted, not IsCheck. After gm leaves the
                            // PosHuman points, Key15IsCheck still holds the older sortingOrder.
                            DeleteKeyHuman("Key15Human");
                            SaveHumanTable("Key15Human", obj.GetComponent<ControllBanAn>().gm.name, "Key15IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                // This delete also tests gm's position, so Key15Gmnow is removed
                                // when gm, not gmnow, is away from every PosHuman point.
                                DeleteKeyHumanGmnow("Key15Gmnow");
                                SaveHumanTableGmnow("Key15Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key15LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key15Human");
                            PlayerPrefs.DeleteKey("Key15IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key15Gmnow");
                                PlayerPrefs.DeleteKey("Key15LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key15DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key15DoAN");
                        }
                       
                    }
                    else
                    {
                        SaveDemInsDoBep("Key15InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key15DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key15NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key15NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 16 follows slot 15: it deletes first and then saves, with the same
                // either-or outcome for Key16Human.
                case 16:
                    SaveTable("Key16", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                        SaveCountTime("Key16CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key16ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key16RD", obj.GetComponent<ControllBanAn>().rd, "Key16RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key16PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            DeleteKeyHuman("Key16Human");
                            SaveHumanTable("Key16Human", obj.GetComponent<ControllBanAn>().gm.name, "Key16IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            if(ManagerSave.Level >= 10){
                                DeleteKeyHumanGmnow("Key16Gmnow");
                                SaveHumanTableGmnow("Key16Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key16LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key16Human");
                            PlayerPrefs.DeleteKey("Key16IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key16Gmnow");
                                PlayerPrefs.DeleteKey("Key16LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key16DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key16DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key16InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key16DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key16NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key16NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
                // Slot 17 runs the Human save before the delete. Within one tick the two position
                // tests exclude each other, so this order ends in the same keys as slots 15 and
                // 16.
                case 17:
                    SaveTable("Key17", obj.name + j);
                    if (obj.tag == "Obstacles")
                    {
                        
                        
                       SaveCountTime("Key17CountTime",obj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining);
                        SaveScaleCoin("Key17ScaleCoin", obj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale.x);
                        SaveDataTable("Key17RD", obj.GetComponent<ControllBanAn>().rd, "Key17RDOAN", obj.GetComponent<ControllBanAn>().rddoan);
                        if(ManagerSave.Level >= 10){
                            SaveDataTableGmnow("Key17PosTarget", obj.GetComponent<ControllBanAn>().PosTargetGmNow);
                        }
                        if (obj.GetComponent<ControllBanAn>().gm != null)
                        {
                            SaveHumanTable("Key17Human", obj.GetComponent<ControllBanAn>().gm.name, "Key17IsCheck", obj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder);
                            DeleteKeyHuman("Key17Human");
                            if(ManagerSave.Level >= 10){
                                DeleteKeyHumanGmnow("Key17Gmnow");
                                SaveHumanTableGmnow("Key17Gmnow", obj.GetComponent<ControllBanAn>().gmnow.name, "Key17LayerGmnow", obj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder);
                            }
                        }
                        else
                        {
                            
                            PlayerPrefs.DeleteKey("Key17Human");
                            PlayerPrefs.DeleteKey("Key17IsCheck");
                            if(ManagerSave.Level >= 10){
                                PlayerPrefs.DeleteKey("Key17Gmnow");
                                PlayerPrefs.DeleteKey("Key17LayerGmnow");
                            }
                        }
                        if (obj.GetComponent<ControllBanAn>().InsDoan != null)
                        {
                            SaveInsDoanTable("Key17DoAN", obj.GetComponent<ControllBanAn>().InsDoan.name);
                        }
                        else
                        {
                            PlayerPrefs.DeleteKey("Key17DoAN");
                        }
                    }
                    else
                    {
                        SaveDemInsDoBep("Key17InsDoBep", obj.GetComponent<ControllerBanbep>().DemInsDoAn);
                        SaveDemComplete("Key17DemComplete", obj.GetComponent<ControllerBanbep>().DemInsDoAnComplete);
                        if(obj.tag == "bep1" || obj.tag == "bep2" || obj.tag =="bep3")
                        {
                            for (int o = 1; o < 4; o++)
                            {
                                if (obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key17NameIns",obj.transform.GetChild(o).GetComponent<Nuongthitdemo>().obj.name);
                                }
                            }
                        }
                        if(obj.tag == "bep4" || obj.tag == "bep5")
                        {
                            
                                if (obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj != null)
                                {
                                    SaveNameIns("Key17NameIns",obj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.name);
                                }
                        }
                    }
                    break;
            }
        }
        // Clear path. An empty or destroyed obj removes the matched slot's keys. None of these
        // deletions calls PlayerPrefs.Save, so they are flushed by a later Save call or by Unity's
        // own write of preferences at quit.
        if (obj == null)
        {
            // The same 0 to 17 range applies: with j at -1 or above 17, nothing is cleared.
            switch (j)
            {
                // Slot 0 clears eleven keys at any level, covering both the Obstacles and the bep
                // layouts, since obj's last tag is not known here. The three level-gated keys go
                // only at Level 10 or more.
                case 0:
                    PlayerPrefs.DeleteKey("Key0");
                    PlayerPrefs.DeleteKey("Key0Human");
                    PlayerPrefs.DeleteKey("Key0DoAN");
                    PlayerPrefs.DeleteKey("Key0RD");
                    PlayerPrefs.DeleteKey("Key0RDOAN");
                    PlayerPrefs.DeleteKey("Key0IsCheck");
                    PlayerPrefs.DeleteKey("Key0InsDoBep");
                    PlayerPrefs.DeleteKey("Key0NameIns");
                    PlayerPrefs.DeleteKey("Key0DemComplete");
                    PlayerPrefs.DeleteKey("Key0ScaleCoin");
                    PlayerPrefs.DeleteKey("Key0CountTime");
                    // Below level 10, Key0Gmnow, Key0LayerGmnow and Key0PosTarget survive the
                    // clear, along with any values they already hold.
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key0Gmnow");
                        PlayerPrefs.DeleteKey("Key0LayerGmnow");
                        PlayerPrefs.DeleteKey("Key0PosTarget");
                    }

                    break;
                // Slot 1 clears the same eleven keys and the level-gated three, all with the Key1
                // prefix.
                case 1:
                    PlayerPrefs.DeleteKey("Key1");
                    PlayerPrefs.DeleteKey("Key1Human");
                    PlayerPrefs.DeleteKey("Key1DoAN");
                    PlayerPrefs.DeleteKey("Key1RD");
                    PlayerPrefs.DeleteKey("Key1RDOAN");
                    PlayerPrefs.DeleteKey("Key1IsCheck");
                    PlayerPrefs.DeleteKey("Key1InsDoBep");
                    PlayerPrefs.DeleteKey("Key1NameIns");
                    PlayerPrefs.DeleteKey("Key1DemComplete");
                    PlayerPrefs.DeleteKey("Key1ScaleCoin");
                    PlayerPrefs.DeleteKey("Key1CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key1Gmnow");
                        PlayerPrefs.DeleteKey("Key1LayerGmnow");
                        PlayerPrefs.DeleteKey("Key1PosTarget");
                    }
                    break;
                // Slot 2 clears the same set under the Key2 prefix.
                case 2:
                    PlayerPrefs.DeleteKey("Key2");
                    PlayerPrefs.DeleteKey("Key2Human");
                    PlayerPrefs.DeleteKey("Key2DoAN");
                    PlayerPrefs.DeleteKey("Key2RD");
                    PlayerPrefs.DeleteKey("Key2RDOAN");
                    PlayerPrefs.DeleteKey("Key2IsCheck");
                    PlayerPrefs.DeleteKey("Key2InsDoBep");
                    PlayerPrefs.DeleteKey("Key2NameIns");
                    PlayerPrefs.DeleteKey("Key2DemComplete");
                    PlayerPrefs.DeleteKey("Key2ScaleCoin");
                    PlayerPrefs.DeleteKey("Key2CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key2Gmnow");
                        PlayerPrefs.DeleteKey("Key2LayerGmnow");
                        PlayerPrefs.DeleteKey("Key2PosTarget");
                    }
                    break;
                case 3:
                    PlayerPrefs.DeleteKey("Key3");
                    PlayerPrefs.DeleteKey("Key3Human");
                    PlayerPrefs.DeleteKey("Key3DoAN");
                    PlayerPrefs.DeleteKey("Key3RD");
                    PlayerPrefs.DeleteKey("Key3RDOAN");
                    PlayerPrefs.DeleteKey("Key3IsCheck");
                    PlayerPrefs.DeleteKey("Key3InsDoBep");
                    PlayerPrefs.DeleteKey("Key3NameIns");
                    PlayerPrefs.DeleteKey("Key3DemComplete");
                    PlayerPrefs.DeleteKey("Key3ScaleCoin");
                    PlayerPrefs.DeleteKey("Key3CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key3Gmnow");
                        PlayerPrefs.DeleteKey("Key3LayerGmnow");
                        PlayerPrefs.DeleteKey("Key3PosTarget");
                    }
                    break;
                // Slot 4: at Level 5 this clears eleven keys and leaves Key4Gmnow, Key4LayerGmnow
                // and Key4PosTarget as they are.
                case 4:
                    PlayerPrefs.DeleteKey("Key4");
                    PlayerPrefs.DeleteKey("Key4Human");
                    PlayerPrefs.DeleteKey("Key4DoAN");
                    PlayerPrefs.DeleteKey("Key4RD");
                    PlayerPrefs.DeleteKey("Key4RDOAN");
                    PlayerPrefs.DeleteKey("Key4IsCheck");
                    PlayerPrefs.DeleteKey("Key4InsDoBep");
                    PlayerPrefs.DeleteKey("Key4NameIns");
                    PlayerPrefs.DeleteKey("Key4DemComplete");
                    PlayerPrefs.DeleteKey("Key4ScaleCoin");
                    PlayerPrefs.DeleteKey("Key4CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key4Gmnow");
                        PlayerPrefs.DeleteKey("Key4LayerGmnow");
                        PlayerPrefs.DeleteKey("Key4PosTarget");
                    }
                    break;
                case 5:
                    PlayerPrefs.DeleteKey("Key5");
                    PlayerPrefs.DeleteKey("Key5Human");
                    PlayerPrefs.DeleteKey("Key5DoAN");
                    PlayerPrefs.DeleteKey("Key5RD");
                    PlayerPrefs.DeleteKey("Key5RDOAN");
                    PlayerPrefs.DeleteKey("Key5IsCheck");
                    PlayerPrefs.DeleteKey("Key5InsDoBep");
                    PlayerPrefs.DeleteKey("Key5NameIns");
                    PlayerPrefs.DeleteKey("Key5DemComplete");
                    PlayerPrefs.DeleteKey("Key5ScaleCoin");
                    PlayerPrefs.DeleteKey("Key5CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key5Gmnow");
                        PlayerPrefs.DeleteKey("Key5LayerGmnow");
                        PlayerPrefs.DeleteKey("Key5PosTarget");
                    }
                    break;
                case 6:
                    PlayerPrefs.DeleteKey("Key6");
                    PlayerPrefs.DeleteKey("Key6Human");
                    PlayerPrefs.DeleteKey("Key6DoAN");
                    PlayerPrefs.DeleteKey("Key6RD");
                    PlayerPrefs.DeleteKey("Key6RDOAN");
                    PlayerPrefs.DeleteKey("Key6IsCheck");
                    PlayerPrefs.DeleteKey("Key6InsDoBep");
                    PlayerPrefs.DeleteKey("Key6NameIns");
                    PlayerPrefs.DeleteKey("Key6DemComplete");
                    PlayerPrefs.DeleteKey("Key6ScaleCoin");
                    PlayerPrefs.DeleteKey("Key6CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key6Gmnow");
                        PlayerPrefs.DeleteKey("Key6LayerGmnow");
                        PlayerPrefs.DeleteKey("Key6PosTarget");
                    }
                    break;
                case 7:
                    PlayerPrefs.DeleteKey("Key7");
                    PlayerPrefs.DeleteKey("Key7Human");
                    PlayerPrefs.DeleteKey("Key7DoAN");
                    PlayerPrefs.DeleteKey("Key7RD");
                    PlayerPrefs.DeleteKey("Key7RDOAN");
                    PlayerPrefs.DeleteKey("Key7IsCheck");
                    PlayerPrefs.DeleteKey("Key7InsDoBep");
                    PlayerPrefs.DeleteKey("Key7NameIns");
                    PlayerPrefs.DeleteKey("Key7DemComplete");
                    PlayerPrefs.DeleteKey("Key7ScaleCoin");
                    PlayerPrefs.DeleteKey("Key7CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key7Gmnow");
                        PlayerPrefs.DeleteKey("Key7LayerGmnow");
                        PlayerPrefs.DeleteKey("Key7PosTarget");
                    }
                    break;
                case 8:
                    PlayerPrefs.DeleteKey("Key8");
                    PlayerPrefs.DeleteKey("Key8Human");
                    PlayerPrefs.DeleteKey("Key8DoAN");
                    PlayerPrefs.DeleteKey("Key8RD");
                    PlayerPrefs.DeleteKey("Key8RDOAN");
                    PlayerPrefs.DeleteKey("Key8IsCheck");
                    PlayerPrefs.DeleteKey("Key8InsDoBep");
                    PlayerPrefs.DeleteKey("Key8NameIns");
                    PlayerPrefs.DeleteKey("Key8DemComplete");
                    PlayerPrefs.DeleteKey("Key8ScaleCoin");
                    PlayerPrefs.DeleteKey("Key8CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key8Gmnow");
                        PlayerPrefs.DeleteKey("Key8LayerGmnow");
                        PlayerPrefs.DeleteKey("Key8PosTarget");
                    }
                    break;
                case 9:
                    PlayerPrefs.DeleteKey("Key9");
                    PlayerPrefs.DeleteKey("Key9Human");
                    PlayerPrefs.DeleteKey("Key9DoAN");
                    PlayerPrefs.DeleteKey("Key9RD");
                    PlayerPrefs.DeleteKey("Key9RDOAN");
                    PlayerPrefs.DeleteKey("Key9IsCheck");
                    PlayerPrefs.DeleteKey("Key9InsDoBep");
                    PlayerPrefs.DeleteKey("Key9NameIns");
                    PlayerPrefs.DeleteKey("Key9DemComplete");
                    PlayerPrefs.DeleteKey("Key9ScaleCoin");
                    PlayerPrefs.DeleteKey("Key9CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key9Gmnow");
                        PlayerPrefs.DeleteKey("Key9LayerGmnow");
                        PlayerPrefs.DeleteKey("Key9PosTarget");
                    }
                    break;
                // Slot 10's clear removes Key10 keys only. DeleteKey matches the whole name, so
                // slot 1's Key1 set is not touched.
                case 10:
                    PlayerPrefs.DeleteKey("Key10");
                    PlayerPrefs.DeleteKey("Key10Human");
                    PlayerPrefs.DeleteKey("Key10DoAN");
                    PlayerPrefs.DeleteKey("Key10RD");
                    PlayerPrefs.DeleteKey("Key10RDOAN");
                    PlayerPrefs.DeleteKey("Key10IsCheck");
                    PlayerPrefs.DeleteKey("Key10InsDoBep");
                    PlayerPrefs.DeleteKey("Key10NameIns");
                    PlayerPrefs.DeleteKey("Key10DemComplete");
                    PlayerPrefs.DeleteKey("Key10ScaleCoin");
                    PlayerPrefs.DeleteKey("Key10CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key10Gmnow");
                        PlayerPrefs.DeleteKey("Key10LayerGmnow");
                        PlayerPrefs.DeleteKey("Key10PosTarget");
                    }
                    break;
                case 11:
                    PlayerPrefs.DeleteKey("Key11");
                    PlayerPrefs.DeleteKey("Key11Human");
                    PlayerPrefs.DeleteKey("Key11DoAN");
                    PlayerPrefs.DeleteKey("Key11RD");
                    PlayerPrefs.DeleteKey("Key11RDOAN");
                    PlayerPrefs.DeleteKey("Key11IsCheck");
                    PlayerPrefs.DeleteKey("Key11InsDoBep");
                    PlayerPrefs.DeleteKey("Key11NameIns");
                    PlayerPrefs.DeleteKey("Key11DemComplete");
                    PlayerPrefs.DeleteKey("Key11ScaleCoin");
                    PlayerPrefs.DeleteKey("Key11CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key11Gmnow");
                        PlayerPrefs.DeleteKey("Key11LayerGmnow");
                        PlayerPrefs.DeleteKey("Key11PosTarget");
                    }
                    break;
                case 12:
                    PlayerPrefs.DeleteKey("Key12");
                    PlayerPrefs.DeleteKey("Key12Human");
                    PlayerPrefs.DeleteKey("Key12DoAN");
                    PlayerPrefs.DeleteKey("Key12RD");
                    PlayerPrefs.DeleteKey("Key12RDOAN");
                    PlayerPrefs.DeleteKey("Key12IsCheck");
                    PlayerPrefs.DeleteKey("Key12InsDoBep");
                    PlayerPrefs.DeleteKey("Key12NameIns");
                    PlayerPrefs.DeleteKey("Key12DemComplete");
                    PlayerPrefs.DeleteKey("Key12ScaleCoin");
                    PlayerPrefs.DeleteKey("Key12CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key12Gmnow");
                        PlayerPrefs.DeleteKey("Key12LayerGmnow");
                        PlayerPrefs.DeleteKey("Key12PosTarget");
                    }
                    break;
                case 13:
                    PlayerPrefs.DeleteKey("Key13");
                    PlayerPrefs.DeleteKey("Key13Human");
                    PlayerPrefs.DeleteKey("Key13DoAN");
                    PlayerPrefs.DeleteKey("Key13RD");
                    PlayerPrefs.DeleteKey("Key13RDOAN");
                    PlayerPrefs.DeleteKey("Key13IsCheck");
                    PlayerPrefs.DeleteKey("Key13InsDoBep");
                    PlayerPrefs.DeleteKey("Key13NameIns");
                    PlayerPrefs.DeleteKey("Key13DemComplete");
                    PlayerPrefs.DeleteKey("Key13ScaleCoin");
                    PlayerPrefs.DeleteKey("Key13CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key13Gmnow");
                        PlayerPrefs.DeleteKey("Key13LayerGmnow");
                        PlayerPrefs.DeleteKey("Key13PosTarget");
                    }
                    break;
                case 14:
                    PlayerPrefs.DeleteKey("Key14");
                    PlayerPrefs.DeleteKey("Key14Human");
                    PlayerPrefs.DeleteKey("Key14DoAN");
                    PlayerPrefs.DeleteKey("Key14RD");
                    PlayerPrefs.DeleteKey("Key14RDOAN");
                    PlayerPrefs.DeleteKey("Key14IsCheck");
                    PlayerPrefs.DeleteKey("Key14InsDoBep");
                    PlayerPrefs.DeleteKey("Key14NameIns");
                    PlayerPrefs.DeleteKey("Key14DemComplete");
                    PlayerPrefs.DeleteKey("Key14ScaleCoin");
                    PlayerPrefs.DeleteKey("Key14CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key14Gmnow");
                        PlayerPrefs.DeleteKey("Key14LayerGmnow");
                        PlayerPrefs.DeleteKey("Key14PosTarget");
                    }
                    break;
                // Slot 15's clear also removes Key15IsCheck, which DeleteKeyHuman leaves in place
                // on the write path.
                case 15:
                    PlayerPrefs.DeleteKey("Key15");
                    PlayerPrefs.DeleteKey("Key15Human");
                    PlayerPrefs.DeleteKey("Key15DoAN");
                    PlayerPrefs.DeleteKey("Key15RD");
                    PlayerPrefs.DeleteKey("Key15RDOAN");
                    PlayerPrefs.DeleteKey("Key15IsCheck");
                    PlayerPrefs.DeleteKey("Key15InsDoBep");
                    PlayerPrefs.DeleteKey("Key15NameIns");
                    PlayerPrefs.DeleteKey("Key15DemComplete");
                    PlayerPrefs.DeleteKey("Key15ScaleCoin");
                    PlayerPrefs.DeleteKey("Key15CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key15Gmnow");
                        PlayerPrefs.DeleteKey("Key15LayerGmnow");
                        PlayerPrefs.DeleteKey("Key15PosTarget");
                    }
                    break;
                case 16:
                    PlayerPrefs.DeleteKey("Key16");
                    PlayerPrefs.DeleteKey("Key16Human");
                    PlayerPrefs.DeleteKey("Key16DoAN");
                    PlayerPrefs.DeleteKey("Key16RD");
                    PlayerPrefs.DeleteKey("Key16RDOAN");
                    PlayerPrefs.DeleteKey("Key16IsCheck");
                    PlayerPrefs.DeleteKey("Key16InsDoBep");
                    PlayerPrefs.DeleteKey("Key16NameIns");
                    PlayerPrefs.DeleteKey("Key16DemComplete");
                    PlayerPrefs.DeleteKey("Key16ScaleCoin");
                    PlayerPrefs.DeleteKey("Key16CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key16Gmnow");
                        PlayerPrefs.DeleteKey("Key16LayerGmnow");
                        PlayerPrefs.DeleteKey("Key16PosTarget");
                    }
                    break;
                // Slot 17 is the last slot with a clear; a match at 18 or above reaches none of
                // these cases.
                case 17:
                    PlayerPrefs.DeleteKey("Key17");
                    PlayerPrefs.DeleteKey("Key17Human");
                    PlayerPrefs.DeleteKey("Key17DoAN");
                    PlayerPrefs.DeleteKey("Key17RD");
                    PlayerPrefs.DeleteKey("Key17RDOAN");
                    PlayerPrefs.DeleteKey("Key17IsCheck");
                    PlayerPrefs.DeleteKey("Key17InsDoBep");
                    PlayerPrefs.DeleteKey("Key17NameIns");
                    PlayerPrefs.DeleteKey("Key17DemComplete");
                    PlayerPrefs.DeleteKey("Key17ScaleCoin");
                    PlayerPrefs.DeleteKey("Key17CountTime");
                    if(ManagerSave.Level >= 10){
                        PlayerPrefs.DeleteKey("Key17Gmnow");
                        PlayerPrefs.DeleteKey("Key17LayerGmnow");
                        PlayerPrefs.DeleteKey("Key17PosTarget");
                    }
                    break;

            }
        }
    }
    /// <summary>
    /// Writes the slot's main string, which arrives already joined with the slot number, and
    /// flushes at once.
    /// </summary>
    public void SaveTable(string KEYNAME, string VALUE)
    {

        //SAVE DATA KEY
        PlayerPrefs.SetString(KEYNAME, VALUE);
        // PlayerPrefs.Save writes all pending preference changes, so this flush also persists any
        // DeleteKey calls made before it.
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Stores two ints under their own keys with a single flush, so both reach disk together.
    /// </summary>
    public void SaveDataTable(string KeyRD, int ValueRD, string KeyRDOAN, int ValueRDOAN){
        //SAVE DATABAN KEY
        PlayerPrefs.SetInt(KeyRD, ValueRD);
        PlayerPrefs.SetInt(KeyRDOAN, ValueRDOAN);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Stores one int under a PosTarget key. SaveDataAll calls it only at Level 10 or more.
    /// </summary>
    public void SaveDataTableGmnow(string KeyPostarget, int ValuePostarget){
        //SAVE DATABAN KEY
        PlayerPrefs.SetInt(KeyPostarget, ValuePostarget);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Takes an int, so the timer passed in is stored with no fraction. Flushes immediately.
    /// </summary>
    public void SaveCountTime(string KeyCountTime, int value){
        PlayerPrefs.SetInt(KeyCountTime,value);
                    PlayerPrefs.Save();
    }

    /// <summary>
    /// Removes Keyhm only when obj's gm stands on none of PosHuman[0] to PosHuman[3]. It needs obj,
    /// its ControllBanAn, a non-null gm and at least four PosHuman entries. SaveDataAll calls it
    /// only from slots 15 to 17, after checking gm for null.
    /// </summary>
    public void DeleteKeyHuman(string Keyhm)
    {
        // Uses Unity's approximate Vector3 equality. Joining the four inequalities with && makes
        // this the exact negation of SaveHumanTable's test.
        if (obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[0].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[1].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[2].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[3].position)
        {
            PlayerPrefs.DeleteKey(Keyhm);
        }
    }
    /// <summary>
    /// Same gm position test as DeleteKeyHuman; only the key passed in differs, here a Gmnow key.
    /// </summary>
    public void DeleteKeyHumanGmnow(string Keyhm)
    {
        if (obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[0].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[1].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[2].position && obj.GetComponent<ControllBanAn>().gm.transform.position != obj.GetComponent<ControllBanAn>().PosHuman[3].position)
        {
            PlayerPrefs.DeleteKey(Keyhm);
        }
    }
    /// <summary>
    /// Writes the name and layer pair only when gm stands on one of the four PosHuman points.
    /// Otherwise both keys keep their earlier values and nothing is flushed.
    /// </summary>
    public void SaveHumanTable(string KeyHuman, string ValueHuman, string KeyLayer, int ValueLayer)
    {

        //SAVE DATA KEYHUMAN
        if (obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[0].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[1].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[2].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[3].position)
        {
            // The string and the int are set before a single flush, so both keys reach disk
            // together.
            PlayerPrefs.SetString(KeyHuman, ValueHuman);
            PlayerPrefs.SetInt(KeyLayer, ValueLayer);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Callers pass gmnow's name and sortingOrder, but the position gate reads gm. gmnow's values
    /// are therefore saved whenever gm is on a PosHuman point, wherever gmnow is.
    /// </summary>
    public void SaveHumanTableGmnow(string KeyHuman, string ValueHuman, string KeyLayer, int ValueLayer)
    {

        //SAVE DATA KEYHUMAN
        if (obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[0].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[1].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[2].position || obj.GetComponent<ControllBanAn>().gm.transform.position == obj.GetComponent<ControllBanAn>().PosHuman[3].position)
        {
            PlayerPrefs.SetString(KeyHuman, ValueHuman);
            PlayerPrefs.SetInt(KeyLayer, ValueLayer);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Saves the InsDoan name only when InsDoan is a direct child of PosDoAn[0] to PosDoAn[3].
    /// Because the test compares transform.parent, a grandchild of those anchors does not count.
    /// </summary>
    public void SaveInsDoanTable(string KeyInsDoAn, string ValueInsDoAn)
    {

        // PosDoAn needs at least four entries; with a shorter array, indexing it throws before any
        // write.
        if (obj.GetComponent<ControllBanAn>().InsDoan.transform.parent == obj.GetComponent<ControllBanAn>().PosDoAn[0] || obj.GetComponent<ControllBanAn>().InsDoan.transform.parent == obj.GetComponent<ControllBanAn>().PosDoAn[1] || obj.GetComponent<ControllBanAn>().InsDoan.transform.parent == obj.GetComponent<ControllBanAn>().PosDoAn[2] || obj.GetComponent<ControllBanAn>().InsDoan.transform.parent == obj.GetComponent<ControllBanAn>().PosDoAn[3])
        {
            PlayerPrefs.SetString(KeyInsDoAn, ValueInsDoAn);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Keeps the coin button's x scale as a float and flushes on each call.
    /// </summary>
    public void  SaveScaleCoin(string KeyScaleCoin,float Value){
        PlayerPrefs.SetFloat(KeyScaleCoin, Value);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Stores the ControllerBanbep counter DemInsDoAn as an int under the slot's InsDoBep key.
    /// </summary>
    public void SaveDemInsDoBep(string Keydemins, int Valuedemins)
    {
        PlayerPrefs.SetInt(Keydemins, Valuedemins);
        PlayerPrefs.Save();
    }
 
    /// <summary>
    /// Stores DemInsDoAnComplete as an int under the slot's DemComplete key.
    /// </summary>
    public void SaveDemComplete(string keycomplete, int ValueComplete)
    {
        PlayerPrefs.SetInt(keycomplete,ValueComplete);
        PlayerPrefs.Save();
    }
       
    /// <summary>
    /// Overwrites rather than appends, which is why the bep1 to bep3 loop ends holding only its
    /// last non-null name.
    /// </summary>
    public void SaveNameIns(string KeyNameIns,string ValueNameIns)
    {
        //SAVE DATA KEYNAMEINS
        PlayerPrefs.SetString(KeyNameIns, ValueNameIns);
        PlayerPrefs.Save();
    }
}
