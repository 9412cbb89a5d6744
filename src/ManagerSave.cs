/*
 * Keeps the player's coins, gems, level and stock counters in static fields, loading them from
 * PlayerPrefs in Start and writing them back on every frame in Update. Eighteen save slots are
 * each described by a group of parallel PlayerPrefs keys that end in the slot number. Those keys
 * are read once into static arrays when the class is first used. One second after Start,
 * LoadInsListObjet walks the slots by index, instantiates the saved prefab for each slot at the
 * matching table position, and restores that slot's customers, dishes, timer and cooking progress.
 * Three kitchen kinds hand off to LoadBanBep, which works on the object held in LoadListObj.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Most of the state is static, so it is shared by every instance and is read as ManagerSave.Coin
/// and so on. The instance itself is reached through mang and drives loading, saving and the
/// delayed rebuild. The static values are not reset when the component is destroyed. They keep
/// whatever was last assigned for as long as the class stays loaded.
/// </summary>
public class ManagerSave : MonoBehaviour
{
    /// <summary>
    /// Set in Awake with no check for an existing value. If several ManagerSave components exist,
    /// the last one to run Awake is the one stored here.
    /// </summary>
    public static ManagerSave mang;
    void Awake()
    {
        // Unity runs Awake on the objects in a loaded scene before any Start. Other scripts can
        // therefore read mang from their own Start, but not from field initializers or
        // constructors.
        mang = this;
    }
    /// <summary>
    /// These start values only matter for a save with no stored key. Start passes the current field
    /// value as the GetInt fallback, so a first launch keeps 1500 coins, 15 gems and level 1, and
    /// later launches replace them with the stored numbers.
    /// </summary>
    public static int Coin = 1500, Level = 1, Gem = 15;
    //Luu level
    public static string Key0 = PlayerPrefs.GetString("Key0", Key0);
    /// <summary>
    /// Each KeyN reads the PlayerPrefs entry named "KeyN", and its fallback argument is the field
    /// itself. While a field's own initializer runs, the field still holds its type's default, so
    /// for these strings the fallback passed is null. The value read is the saved table name that
    /// LoadInsListObjet matches by substring.
    /// </summary>
    public static string Key1 = PlayerPrefs.GetString("Key1", Key1);
    public static string Key2 = PlayerPrefs.GetString("Key2", Key2);
    public static string Key3 = PlayerPrefs.GetString("Key3", Key3);
    public static string Key4 = PlayerPrefs.GetString("Key4", Key4);
    public static string Key5 = PlayerPrefs.GetString("Key5", Key5);
    public static string Key6 = PlayerPrefs.GetString("Key6", Key6);
    public static string Key7 = PlayerPrefs.GetString("Key7", Key7);
    public static string Key8 = PlayerPrefs.GetString("Key8", Key8);
    public static string Key9 = PlayerPrefs.GetString("Key9", Key9);
    public static string Key10 = PlayerPrefs.GetString("Key10", Key10);
    public static string Key11 = PlayerPrefs.GetString("Key11", Key11);
    public static string Key12 = PlayerPrefs.GetString("Key12", Key12);
    public static string Key13 = PlayerPrefs.GetString("Key13", Key13);
    public static string Key14 = PlayerPrefs.GetString("Key14", Key14);
    public static string Key15 = PlayerPrefs.GetString("Key15", Key15);
    public static string Key16 = PlayerPrefs.GetString("Key16", Key16);
    public static string Key17 = PlayerPrefs.GetString("Key17", Key17);
    /// <summary>
    /// Static initializers run in text order, so every Key0..Key17 already holds its read value
    /// when this array is built. The array holds 18 copies of those values. Assigning Key3 later
    /// does not change ListKey[3], and LoadInsListObjet reads only the array. Index i here lines up
    /// with PosTable[i] and with index i of every other List array in the class.
    /// </summary>
    public static string[] ListKey = { Key0, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9, Key10, Key11, Key12, Key13, Key14, Key15, Key16, Key17 };
    //Luu khach gmnow
    public static string Key0Gmnow = PlayerPrefs.GetString("Key0Gmnow", Key0Gmnow);
    /// <summary>
    /// Saved names of the second customer per slot. Only the load code guarded by Level &gt;= 10
    /// reads them, to pick which Khachhang prefab becomes the table's gmnow.
    /// </summary>
    public static string Key1Gmnow = PlayerPrefs.GetString("Key1Gmnow", Key1Gmnow);
    public static string Key2Gmnow = PlayerPrefs.GetString("Key2Gmnow", Key2Gmnow);
    public static string Key3Gmnow = PlayerPrefs.GetString("Key3Gmnow", Key3Gmnow);
    public static string Key4Gmnow = PlayerPrefs.GetString("Key4Gmnow", Key4Gmnow);
    public static string Key5Gmnow = PlayerPrefs.GetString("Key5Gmnow", Key5Gmnow);
    public static string Key6Gmnow = PlayerPrefs.GetString("Key6Gmnow", Key6Gmnow);
    public static string Key7Gmnow = PlayerPrefs.GetString("Key7Gmnow", Key7Gmnow);
    public static string Key8Gmnow = PlayerPrefs.GetString("Key8Gmnow", Key8Gmnow);
    public static string Key9Gmnow = PlayerPrefs.GetString("Key9Gmnow", Key9Gmnow);
    public static string Key10Gmnow = PlayerPrefs.GetString("Key10Gmnow", Key10Gmnow);
    public static string Key11Gmnow = PlayerPrefs.GetString("Key11Gmnow", Key11Gmnow);
    public static string Key12Gmnow = PlayerPrefs.GetString("Key12Gmnow", Key12Gmnow);
    public static string Key13Gmnow = PlayerPrefs.GetString("Key13Gmnow", Key13Gmnow);
    public static string Key14Gmnow = PlayerPrefs.GetString("Key14Gmnow", Key14Gmnow);
    public static string Key15Gmnow = PlayerPrefs.GetString("Key15Gmnow", Key15Gmnow);
    public static string Key16Gmnow = PlayerPrefs.GetString("Key16Gmnow", Key16Gmnow);
    public static string Key17Gmnow = PlayerPrefs.GetString("Key17Gmnow", Key17Gmnow);
    /// <summary>
    /// Same slot order as ListKey. An entry whose name matches none of the seven customer names
    /// leaves gmnow unset for that table.
    /// </summary>
    public static string[] ListKeyGmnow = { Key0Gmnow, Key1Gmnow, Key2Gmnow, Key3Gmnow, Key4Gmnow, Key5Gmnow, Key6Gmnow, Key7Gmnow, Key8Gmnow, Key9Gmnow, Key10Gmnow, Key11Gmnow, Key12Gmnow, Key13Gmnow, Key14Gmnow, Key15Gmnow, Key16Gmnow, Key17Gmnow };
    //Luu Layergmnow
    public static int Key0LayerGmnow = PlayerPrefs.GetInt("Key0LayerGmnow", Key0LayerGmnow);
    /// <summary>
    /// For ints the self-referencing fallback is 0, so a slot with no saved key yields 0. The value
    /// becomes the sortingOrder of the MeshRenderer on the gmnow customer.
    /// </summary>
    public static int Key1LayerGmnow = PlayerPrefs.GetInt("Key1LayerGmnow", Key1LayerGmnow);
    public static int Key2LayerGmnow = PlayerPrefs.GetInt("Key2LayerGmnow", Key2LayerGmnow);
    public static int Key3LayerGmnow = PlayerPrefs.GetInt("Key3LayerGmnow", Key3LayerGmnow);
    public static int Key4LayerGmnow = PlayerPrefs.GetInt("Key4LayerGmnow", Key4LayerGmnow);
    public static int Key5LayerGmnow = PlayerPrefs.GetInt("Key5LayerGmnow", Key5LayerGmnow);
    public static int Key6LayerGmnow = PlayerPrefs.GetInt("Key6LayerGmnow", Key6LayerGmnow);
    public static int Key7LayerGmnow = PlayerPrefs.GetInt("Key7LayerGmnow", Key7LayerGmnow);
    public static int Key8LayerGmnow = PlayerPrefs.GetInt("Key8LayerGmnow", Key8LayerGmnow);
    public static int Key9LayerGmnow = PlayerPrefs.GetInt("Key9LayerGmnow", Key9LayerGmnow);
    public static int Key10LayerGmnow = PlayerPrefs.GetInt("Key10LayerGmnow", Key10LayerGmnow);
    public static int Key11LayerGmnow = PlayerPrefs.GetInt("Key11LayerGmnow", Key11LayerGmnow);
    public static int Key12LayerGmnow = PlayerPrefs.GetInt("Key12LayerGmnow", Key12LayerGmnow);
    public static int Key13LayerGmnow = PlayerPrefs.GetInt("Key13LayerGmnow", Key13LayerGmnow);
    public static int Key14LayerGmnow = PlayerPrefs.GetInt("Key14LayerGmnow", Key14LayerGmnow);
    public static int Key15LayerGmnow = PlayerPrefs.GetInt("Key15LayerGmnow", Key15LayerGmnow);
    public static int Key16LayerGmnow = PlayerPrefs.GetInt("Key16LayerGmnow", Key16LayerGmnow);
    public static int Key17LayerGmnow = PlayerPrefs.GetInt("Key17LayerGmnow", Key17LayerGmnow);
    /// <summary>
    /// Read in LoadInsListObjet only inside the Level &gt;= 10 block, right after the gmnow
    /// customer is instantiated.
    /// </summary>
    public static int[] ListKeyLayerGmnow = { Key0LayerGmnow, Key1LayerGmnow, Key2LayerGmnow, Key3LayerGmnow, Key4LayerGmnow, Key5LayerGmnow, Key6LayerGmnow, Key7LayerGmnow, Key8LayerGmnow, Key9LayerGmnow, Key10LayerGmnow, Key11LayerGmnow, Key12LayerGmnow, Key13LayerGmnow, Key14LayerGmnow, Key15LayerGmnow, Key16LayerGmnow, Key17LayerGmnow };
    //Luu giá trị posvị trí bàn
    public static int Key0PosTarget = PlayerPrefs.GetInt("Key0PosTarget", Key0PosTarget);
    /// <summary>
    /// Per-slot index into the table's PosHuman and PosDoAn arrays, and also copied into
    /// ControllBanAn.PosTargetGmNow. It must be a valid index into both arrays whenever a gmnow
    /// customer or a second dish is restored, or the array access throws.
    /// </summary>
    public static int Key1PosTarget = PlayerPrefs.GetInt("Key1PosTarget", Key1PosTarget);
    public static int Key2PosTarget = PlayerPrefs.GetInt("Key2PosTarget", Key2PosTarget);
    public static int Key3PosTarget = PlayerPrefs.GetInt("Key3PosTarget", Key3PosTarget);
    public static int Key4PosTarget = PlayerPrefs.GetInt("Key4PosTarget", Key4PosTarget);
    public static int Key5PosTarget = PlayerPrefs.GetInt("Key5PosTarget", Key5PosTarget);
    public static int Key6PosTarget = PlayerPrefs.GetInt("Key6PosTarget", Key6PosTarget);
    public static int Key7PosTarget = PlayerPrefs.GetInt("Key7PosTarget", Key7PosTarget);
    public static int Key8PosTarget = PlayerPrefs.GetInt("Key8PosTarget", Key8PosTarget);
    public static int Key9PosTarget = PlayerPrefs.GetInt("Key9PosTarget", Key9PosTarget);
    public static int Key10PosTarget = PlayerPrefs.GetInt("Key10PosTarget", Key10PosTarget);
    public static int Key11PosTarget = PlayerPrefs.GetInt("Key11PosTarget", Key11PosTarget);
    public static int Key12PosTarget = PlayerPrefs.GetInt("Key12PosTarget", Key12PosTarget);
    public static int Key13PosTarget = PlayerPrefs.GetInt("Key13PosTarget", Key13PosTarget);
    public static int Key14PosTarget = PlayerPrefs.GetInt("Key14PosTarget", Key14PosTarget);
    public static int Key15PosTarget = PlayerPrefs.GetInt("Key15PosTarget", Key15PosTarget);
    public static int Key16PosTarget = PlayerPrefs.GetInt("Key16PosTarget", Key16PosTarget);
    public static int Key17PosTarget = PlayerPrefs.GetInt("Key17PosTarget", Key17PosTarget);
    /// <summary>
    /// ListKeyPosTarget[i] positions both the gmnow customer and InsDoan1 for slot i. They
    /// therefore share one seat, just as the gm customer and InsDoan share ListRD[i].
    /// </summary>
    public static int[] ListKeyPosTarget = { Key0PosTarget, Key1PosTarget, Key2PosTarget, Key3PosTarget, Key4PosTarget, Key5PosTarget, Key6PosTarget, Key7PosTarget, Key8PosTarget, Key9PosTarget, Key10PosTarget, Key11PosTarget, Key12PosTarget, Key13PosTarget, Key14PosTarget, Key15PosTarget, Key16PosTarget, Key17PosTarget };
    //time bàn
    public static int Key0CountTime = PlayerPrefs.GetInt("Key0CountTime", Key0CountTime);
    /// <summary>
    /// Per-slot countdown value, 0 when no key exists. It is written into timeRemaining of the
    /// MovingBanAn on the table's fifth child.
    /// </summary>
    public static int Key1CountTime = PlayerPrefs.GetInt("Key1CountTime", Key1CountTime);
    public static int Key2CountTime = PlayerPrefs.GetInt("Key2CountTime", Key2CountTime);
    public static int Key3CountTime = PlayerPrefs.GetInt("Key3CountTime", Key3CountTime);
    public static int Key4CountTime = PlayerPrefs.GetInt("Key4CountTime", Key4CountTime);
    public static int Key5CountTime = PlayerPrefs.GetInt("Key5CountTime", Key5CountTime);
    public static int Key6CountTime = PlayerPrefs.GetInt("Key6CountTime", Key6CountTime);
    public static int Key7CountTime = PlayerPrefs.GetInt("Key7CountTime", Key7CountTime);
    public static int Key8CountTime = PlayerPrefs.GetInt("Key8CountTime", Key8CountTime);
    public static int Key9CountTime = PlayerPrefs.GetInt("Key9CountTime", Key9CountTime);
    public static int Key10CountTime = PlayerPrefs.GetInt("Key10CountTime", Key10CountTime);
    public static int Key11CountTime = PlayerPrefs.GetInt("Key11CountTime", Key11CountTime);
    public static int Key12CountTime = PlayerPrefs.GetInt("Key12CountTime", Key12CountTime);
    public static int Key13CountTime = PlayerPrefs.GetInt("Key13CountTime", Key13CountTime);
    public static int Key14CountTime = PlayerPrefs.GetInt("Key14CountTime", Key14CountTime);
    public static int Key15CountTime = PlayerPrefs.GetInt("Key15CountTime", Key15CountTime);
    public static int Key16CountTime = PlayerPrefs.GetInt("Key16CountTime", Key16CountTime);
    public static int Key17CountTime = PlayerPrefs.GetInt("Key17CountTime", Key17CountTime);
    /// <summary>
    /// Only the five table branches read this. Kitchen slots never touch their CountTime entry.
    /// </summary>
    public static int[] ListCountTime = { Key0CountTime, Key1CountTime, Key2CountTime, Key3CountTime, Key4CountTime, Key5CountTime, Key6CountTime, Key7CountTime, Key8CountTime, Key9CountTime, Key10CountTime, Key11CountTime, Key12CountTime, Key13CountTime, Key14CountTime, Key15CountTime, Key16CountTime, Key17CountTime };
    //Luu kích thước coin
    public static float Key0ScaleCoin = PlayerPrefs.GetFloat("Key0ScaleCoin", Key0ScaleCoin);
    /// <summary>
    /// Floats with a 0f fallback. A missing key gives a coin button scaled to zero on x and y,
    /// because the value is used directly as both axes.
    /// </summary>
    public static float Key1ScaleCoin = PlayerPrefs.GetFloat("Key1ScaleCoin", Key1ScaleCoin);
    public static float Key2ScaleCoin = PlayerPrefs.GetFloat("Key2ScaleCoin", Key2ScaleCoin);
    public static float Key3ScaleCoin = PlayerPrefs.GetFloat("Key3ScaleCoin", Key3ScaleCoin);
    public static float Key4ScaleCoin = PlayerPrefs.GetFloat("Key4ScaleCoin", Key4ScaleCoin);
    public static float Key5ScaleCoin = PlayerPrefs.GetFloat("Key5ScaleCoin", Key5ScaleCoin);
    public static float Key6ScaleCoin = PlayerPrefs.GetFloat("Key6ScaleCoin", Key6ScaleCoin);
    public static float Key7ScaleCoin = PlayerPrefs.GetFloat("Key7ScaleCoin", Key7ScaleCoin);
    public static float Key8ScaleCoin = PlayerPrefs.GetFloat("Key8ScaleCoin", Key8ScaleCoin);
    public static float Key9ScaleCoin = PlayerPrefs.GetFloat("Key9ScaleCoin", Key9ScaleCoin);
    public static float Key10ScaleCoin = PlayerPrefs.GetFloat("Key10ScaleCoin", Key10ScaleCoin);
    public static float Key11ScaleCoin = PlayerPrefs.GetFloat("Key11ScaleCoin", Key11ScaleCoin);
    public static float Key12ScaleCoin = PlayerPrefs.GetFloat("Key12ScaleCoin", Key12ScaleCoin);
    public static float Key13ScaleCoin = PlayerPrefs.GetFloat("Key13ScaleCoin", Key13ScaleCoin);
    public static float Key14ScaleCoin = PlayerPrefs.GetFloat("Key14ScaleCoin", Key14ScaleCoin);
    public static float Key15ScaleCoin = PlayerPrefs.GetFloat("Key15ScaleCoin", Key15ScaleCoin);
    public static float Key16ScaleCoin = PlayerPrefs.GetFloat("Key16ScaleCoin", Key16ScaleCoin);
    public static float Key17ScaleCoin = PlayerPrefs.GetFloat("Key17ScaleCoin", Key17ScaleCoin);
    /// <summary>
    /// Applied as Vector3(s, s, 0) to btnShowcoin. For example, a saved 0.8 gives a scale of (0.8,
    /// 0.8, 0).
    /// </summary>
    public static float[] ListScaleCoin = { Key0ScaleCoin, Key1ScaleCoin, Key2ScaleCoin, Key3ScaleCoin, Key4ScaleCoin, Key5ScaleCoin, Key6ScaleCoin, Key7ScaleCoin, Key8ScaleCoin, Key9ScaleCoin, Key10ScaleCoin, Key11ScaleCoin, Key12ScaleCoin, Key13ScaleCoin, Key14ScaleCoin, Key15ScaleCoin, Key16ScaleCoin, Key17ScaleCoin };
    //Luu Human
    public static string Key0Human = PlayerPrefs.GetString("Key0Human", Key0Human);
    /// <summary>
    /// Saved names of the main customer per slot. They choose which Khachhang prefab becomes the
    /// table's gm, with no level condition.
    /// </summary>
    public static string Key1Human = PlayerPrefs.GetString("Key1Human", Key1Human);
    public static string Key2Human = PlayerPrefs.GetString("Key2Human", Key2Human);
    public static string Key3Human = PlayerPrefs.GetString("Key3Human", Key3Human);
    public static string Key4Human = PlayerPrefs.GetString("Key4Human", Key4Human);
    public static string Key5Human = PlayerPrefs.GetString("Key5Human", Key5Human);
    public static string Key6Human = PlayerPrefs.GetString("Key6Human", Key6Human);
    public static string Key7Human = PlayerPrefs.GetString("Key7Human", Key7Human);
    public static string Key8Human = PlayerPrefs.GetString("Key8Human", Key8Human);
    public static string Key9Human = PlayerPrefs.GetString("Key9Human", Key9Human);
    public static string Key10Human = PlayerPrefs.GetString("Key10Human", Key10Human);
    public static string Key11Human = PlayerPrefs.GetString("Key11Human", Key11Human);
    public static string Key12Human = PlayerPrefs.GetString("Key12Human", Key12Human);
    public static string Key13Human = PlayerPrefs.GetString("Key13Human", Key13Human);
    public static string Key14Human = PlayerPrefs.GetString("Key14Human", Key14Human);
    public static string Key15Human = PlayerPrefs.GetString("Key15Human", Key15Human);
    public static string Key16Human = PlayerPrefs.GetString("Key16Human", Key16Human);
    public static string Key17Human = PlayerPrefs.GetString("Key17Human", Key17Human);
    /// <summary>
    /// Matched with Contains against the same seven customer names used for ListKeyGmnow, mapped to
    /// Khachhang indices 0 through 6.
    /// </summary>
    public static string[] ListHuman = { Key0Human, Key1Human, Key2Human, Key3Human, Key4Human, Key5Human, Key6Human, Key7Human, Key8Human, Key9Human, Key10Human, Key11Human, Key12Human, Key13Human, Key14Human, Key15Human, Key16Human, Key17Human };
    //Luu DoAn
    public static string Key0DoAN = PlayerPrefs.GetString("Key0DoAN", Key0DoAN);
    /// <summary>
    /// Saved dish names per slot. They choose which ThucPham prefab is spawned as InsDoan, and as
    /// InsDoan1 at level 10 and above.
    /// </summary>
    public static string Key1DoAN = PlayerPrefs.GetString("Key1DoAN", Key1DoAN);
    public static string Key2DoAN = PlayerPrefs.GetString("Key2DoAN", Key2DoAN);
    public static string Key3DoAN = PlayerPrefs.GetString("Key3DoAN", Key3DoAN);
    public static string Key4DoAN = PlayerPrefs.GetString("Key4DoAN", Key4DoAN);
    public static string Key5DoAN = PlayerPrefs.GetString("Key5DoAN", Key5DoAN);
    public static string Key6DoAN = PlayerPrefs.GetString("Key6DoAN", Key6DoAN);
    public static string Key7DoAN = PlayerPrefs.GetString("Key7DoAN", Key7DoAN);
    public static string Key8DoAN = PlayerPrefs.GetString("Key8DoAN", Key8DoAN);
    public static string Key9DoAN = PlayerPrefs.GetString("Key9DoAN", Key9DoAN);
    public static string Key10DoAN = PlayerPrefs.GetString("Key10DoAN", Key10DoAN);
    public static string Key11DoAN = PlayerPrefs.GetString("Key11DoAN", Key11DoAN);
    public static string Key12DoAN = PlayerPrefs.GetString("Key12DoAN", Key12DoAN);
    public static string Key13DoAN = PlayerPrefs.GetString("Key13DoAN", Key13DoAN);
    public static string Key14DoAN = PlayerPrefs.GetString("Key14DoAN", Key14DoAN);
    public static string Key15DoAN = PlayerPrefs.GetString("Key15DoAN", Key15DoAN);
    public static string Key16DoAN = PlayerPrefs.GetString("Key16DoAN", Key16DoAN);
    public static string Key17DoAN = PlayerPrefs.GetString("Key17DoAN", Key17DoAN);
    /// <summary>
    /// Matched by case-sensitive Contains. The dish names here differ in case from the kitchen
    /// ingredient names, as in "Phomat(Clone)" versus "phomat(Clone)".
    /// </summary>
    public static string[] ListDoAn = { Key0DoAN, Key1DoAN, Key2DoAN, Key3DoAN, Key4DoAN, Key5DoAN, Key6DoAN, Key7DoAN, Key8DoAN, Key9DoAN, Key10DoAN, Key11DoAN, Key12DoAN, Key13DoAN, Key14DoAN, Key15DoAN, Key16DoAN, Key17DoAN };
    //Luu Random vị trí khách
    public static int Key0RD = PlayerPrefs.GetInt("Key0RD", Key0RD);
    /// <summary>
    /// Per-slot seat index, 0 when no key exists. It places the gm customer at PosHuman[ListRD[i]]
    /// and InsDoan at PosDoAn[ListRD[i]], and is copied into ControllBanAn.rd.
    /// </summary>
    public static int Key1RD = PlayerPrefs.GetInt("Key1RD", Key1RD);
    public static int Key2RD = PlayerPrefs.GetInt("Key2RD", Key2RD);
    public static int Key3RD = PlayerPrefs.GetInt("Key3RD", Key3RD);
    public static int Key4RD = PlayerPrefs.GetInt("Key4RD", Key4RD);
    public static int Key5RD = PlayerPrefs.GetInt("Key5RD", Key5RD);
    public static int Key6RD = PlayerPrefs.GetInt("Key6RD", Key6RD);
    public static int Key7RD = PlayerPrefs.GetInt("Key7RD", Key7RD);
    public static int Key8RD = PlayerPrefs.GetInt("Key8RD", Key8RD);
    public static int Key9RD = PlayerPrefs.GetInt("Key9RD", Key9RD);
    public static int Key10RD = PlayerPrefs.GetInt("Key10RD", Key10RD);
    public static int Key11RD = PlayerPrefs.GetInt("Key11RD", Key11RD);
    public static int Key12RD = PlayerPrefs.GetInt("Key12RD", Key12RD);
    public static int Key13RD = PlayerPrefs.GetInt("Key13RD", Key13RD);
    public static int Key14RD = PlayerPrefs.GetInt("Key14RD", Key14RD);
    public static int Key15RD = PlayerPrefs.GetInt("Key15RD", Key15RD);
    public static int Key16RD = PlayerPrefs.GetInt("Key16RD", Key16RD);
    public static int Key17RD = PlayerPrefs.GetInt("Key17RD", Key17RD);
    /// <summary>
    /// Because one index positions both the customer and the dish, the customer and the dish always
    /// share a seat number when restored.
    /// </summary>
    public static int[] ListRD = { Key0RD, Key1RD, Key2RD, Key3RD, Key4RD, Key5RD, Key6RD, Key7RD, Key8RD, Key9RD, Key10RD, Key11RD, Key12RD, Key13RD, Key14RD, Key15RD, Key16RD, Key17RD };
    //Luu RandomOAN
    public static int Key0RDOAN = PlayerPrefs.GetInt("Key0RDOAN", Key0RDOAN);
    /// <summary>
    /// Per-slot integer, 0 when no key exists. Loading only copies it into ControllBanAn.rddoan and
    /// spawns nothing from it.
    /// </summary>
    public static int Key1RDOAN = PlayerPrefs.GetInt("Key1RDOAN", Key1RDOAN);
    public static int Key2RDOAN = PlayerPrefs.GetInt("Key2RDOAN", Key2RDOAN);
    public static int Key3RDOAN = PlayerPrefs.GetInt("Key3RDOAN", Key3RDOAN);
    public static int Key4RDOAN = PlayerPrefs.GetInt("Key4RDOAN", Key4RDOAN);
    public static int Key5RDOAN = PlayerPrefs.GetInt("Key5RDOAN", Key5RDOAN);
    public static int Key6RDOAN = PlayerPrefs.GetInt("Key6RDOAN", Key6RDOAN);
    public static int Key7RDOAN = PlayerPrefs.GetInt("Key7RDOAN", Key7RDOAN);
    public static int Key8RDOAN = PlayerPrefs.GetInt("Key8RDOAN", Key8RDOAN);
    public static int Key9RDOAN = PlayerPrefs.GetInt("Key9RDOAN", Key9RDOAN);
    public static int Key10RDOAN = PlayerPrefs.GetInt("Key10RDOAN", Key10RDOAN);
    public static int Key11RDOAN = PlayerPrefs.GetInt("Key11RDOAN", Key11RDOAN);
    public static int Key12RDOAN = PlayerPrefs.GetInt("Key12RDOAN", Key12RDOAN);
    public static int Key13RDOAN = PlayerPrefs.GetInt("Key13RDOAN", Key13RDOAN);
    public static int Key14RDOAN = PlayerPrefs.GetInt("Key14RDOAN", Key14RDOAN);
    public static int Key15RDOAN = PlayerPrefs.GetInt("Key15RDOAN", Key15RDOAN);
    public static int Key16RDOAN = PlayerPrefs.GetInt("Key16RDOAN", Key16RDOAN);
    public static int Key17RDOAN = PlayerPrefs.GetInt("Key17RDOAN", Key17RDOAN);
    /// <summary>
    /// Copied into rddoan before any customer or dish is spawned for the table.
    /// </summary>
    public static int[] ListRDOAN = { Key0RDOAN, Key1RDOAN, Key2RDOAN, Key3RDOAN, Key4RDOAN, Key5RDOAN, Key6RDOAN, Key7RDOAN, Key8RDOAN, Key9RDOAN, Key10RDOAN, Key11RDOAN, Key12RDOAN, Key13RDOAN, Key14RDOAN, Key15RDOAN, Key16RDOAN, Key17RDOAN };
    //Luu layerischeck Bàn
    public static int Key0IsCheck = PlayerPrefs.GetInt("Key0IsCheck", Key0IsCheck);
    /// <summary>
    /// Per-slot integer with two roles when loading. It is copied into ControllBanAn.IntIsCheck and
    /// also used as the sortingOrder of the restored gm customer's MeshRenderer.
    /// </summary>
    public static int Key1IsCheck = PlayerPrefs.GetInt("Key1IsCheck", Key1IsCheck);
    public static int Key2IsCheck = PlayerPrefs.GetInt("Key2IsCheck", Key2IsCheck);
    public static int Key3IsCheck = PlayerPrefs.GetInt("Key3IsCheck", Key3IsCheck);
    public static int Key4IsCheck = PlayerPrefs.GetInt("Key4IsCheck", Key4IsCheck);
    public static int Key5IsCheck = PlayerPrefs.GetInt("Key5IsCheck", Key5IsCheck);
    public static int Key6IsCheck = PlayerPrefs.GetInt("Key6IsCheck", Key6IsCheck);
    public static int Key7IsCheck = PlayerPrefs.GetInt("Key7IsCheck", Key7IsCheck);
    public static int Key8IsCheck = PlayerPrefs.GetInt("Key8IsCheck", Key8IsCheck);
    public static int Key9IsCheck = PlayerPrefs.GetInt("Key9IsCheck", Key9IsCheck);
    public static int Key10IsCheck = PlayerPrefs.GetInt("Key10IsCheck", Key10IsCheck);
    public static int Key11IsCheck = PlayerPrefs.GetInt("Key11IsCheck", Key11IsCheck);
    public static int Key12IsCheck = PlayerPrefs.GetInt("Key12IsCheck", Key12IsCheck);
    public static int Key13IsCheck = PlayerPrefs.GetInt("Key13IsCheck", Key13IsCheck);
    public static int Key14IsCheck = PlayerPrefs.GetInt("Key14IsCheck", Key14IsCheck);
    public static int Key15IsCheck = PlayerPrefs.GetInt("Key15IsCheck", Key15IsCheck);
    public static int Key16IsCheck = PlayerPrefs.GetInt("Key16IsCheck", Key16IsCheck);
    public static int Key17IsCheck = PlayerPrefs.GetInt("Key17IsCheck", Key17IsCheck);
    /// <summary>
    /// The same ListIsCheck[i] value sets both IntIsCheck and the gm draw order, so a saved 3 means
    /// IntIsCheck 3 and sortingOrder 3.
    /// </summary>
    public static int[] ListIsCheck = { Key0IsCheck, Key1IsCheck, Key2IsCheck, Key3IsCheck, Key4IsCheck, Key5IsCheck, Key6IsCheck, Key7IsCheck, Key8IsCheck, Key9IsCheck, Key10IsCheck, Key11IsCheck, Key12IsCheck, Key13IsCheck, Key14IsCheck, Key15IsCheck, Key16IsCheck, Key17IsCheck };
    //Luu Layerischeckgmnow
    public static int Key0IsCheckGmnow = PlayerPrefs.GetInt("Key0IsCheckGmnow", Key0IsCheckGmnow);
    public static int Key1IsCheckGmnow = PlayerPrefs.GetInt("Key1IsCheckGmnow", Key1IsCheckGmnow);
    public static int Key2IsCheckGmnow = PlayerPrefs.GetInt("Key2IsCheckGmnow", Key2IsCheckGmnow);
    public static int Key3IsCheckGmnow = PlayerPrefs.GetInt("Key3IsCheckGmnow", Key3IsCheckGmnow);
    public static int Key4IsCheckGmnow = PlayerPrefs.GetInt("Key4IsCheckGmnow", Key4IsCheckGmnow);
    public static int Key5IsCheckGmnow = PlayerPrefs.GetInt("Key5IsCheckGmnow", Key5IsCheckGmnow);
    public static int Key6IsCheckGmnow = PlayerPrefs.GetInt("Key6IsCheckGmnow", Key6IsCheckGmnow);
    public static int Key7IsCheckGmnow = PlayerPrefs.GetInt("Key7IsCheckGmnow", Key7IsCheckGmnow);
    public static int Key8IsCheckGmnow = PlayerPrefs.GetInt("Key8IsCheckGmnow", Key8IsCheckGmnow);
    public static int Key9IsCheckGmnow = PlayerPrefs.GetInt("Key9IsCheckGmnow", Key9IsCheckGmnow);
    public static int Key10IsCheckGmnow = PlayerPrefs.GetInt("Key10IsCheckGmnow", Key10IsCheckGmnow);
    public static int Key11IsCheckGmnow = PlayerPrefs.GetInt("Key11IsCheckGmnow", Key11IsCheckGmnow);
    public static int Key12IsCheckGmnow = PlayerPrefs.GetInt("Key12IsCheckGmnow", Key12IsCheckGmnow);
    public static int Key13IsCheckGmnow = PlayerPrefs.GetInt("Key13IsCheckGmnow", Key13IsCheckGmnow);
    public static int Key14IsCheckGmnow = PlayerPrefs.GetInt("Key14IsCheckGmnow", Key14IsCheckGmnow);
    public static int Key15IsCheckGmnow = PlayerPrefs.GetInt("Key15IsCheckGmnow", Key15IsCheckGmnow);
    public static int Key16IsCheckGmnow = PlayerPrefs.GetInt("Key16IsCheckGmnow", Key16IsCheckGmnow);
    public static int Key17IsCheckGmnow = PlayerPrefs.GetInt("Key17IsCheckGmnow", Key17IsCheckGmnow);
    public static int[] ListIsCheckGmnow = { Key0IsCheckGmnow, Key1IsCheckGmnow, Key2IsCheckGmnow, Key3IsCheckGmnow, Key4IsCheckGmnow, Key5IsCheckGmnow, Key6IsCheckGmnow, Key7IsCheckGmnow, Key8IsCheckGmnow, Key9IsCheckGmnow, Key10IsCheckGmnow, Key11IsCheckGmnow, Key12IsCheckGmnow, Key13IsCheckGmnow, Key14IsCheckGmnow, Key15IsCheckGmnow, Key16IsCheckGmnow, Key17IsCheckGmnow };
    //Luu InsDồ bếp
    public static int Key0InsDoBep = PlayerPrefs.GetInt("Key0InsDoBep", Key0InsDoBep);
    /// <summary>
    /// Per-slot code saying which cooking spots of a kitchen hold an ingredient. For bep1–bep3, 1,
    /// 2 and 3 mean child 1, 2 or 3; 4 means children 1 and 2; 5 means 1 and 3; 6 means 2 and 3; 7
    /// means all three. 0 or any other value restores nothing.
    /// </summary>
    public static int Key1InsDoBep = PlayerPrefs.GetInt("Key1InsDoBep", Key1InsDoBep);
    public static int Key2InsDoBep = PlayerPrefs.GetInt("Key2InsDoBep", Key2InsDoBep);
    public static int Key3InsDoBep = PlayerPrefs.GetInt("Key3InsDoBep", Key3InsDoBep);
    public static int Key4InsDoBep = PlayerPrefs.GetInt("Key4InsDoBep", Key4InsDoBep);
    public static int Key5InsDoBep = PlayerPrefs.GetInt("Key5InsDoBep", Key5InsDoBep);
    public static int Key6InsDoBep = PlayerPrefs.GetInt("Key6InsDoBep", Key6InsDoBep);
    public static int Key7InsDoBep = PlayerPrefs.GetInt("Key7InsDoBep", Key7InsDoBep);
    public static int Key8InsDoBep = PlayerPrefs.GetInt("Key8InsDoBep", Key8InsDoBep);
    public static int Key9InsDoBep = PlayerPrefs.GetInt("Key9InsDoBep", Key9InsDoBep);
    public static int Key10InsDoBep = PlayerPrefs.GetInt("Key10InsDoBep", Key10InsDoBep);
    public static int Key11InsDoBep = PlayerPrefs.GetInt("Key11InsDoBep", Key11InsDoBep);
    public static int Key12InsDoBep = PlayerPrefs.GetInt("Key12InsDoBep", Key12InsDoBep);
    public static int Key13InsDoBep = PlayerPrefs.GetInt("Key13InsDoBep", Key13InsDoBep);
    public static int Key14InsDoBep = PlayerPrefs.GetInt("Key14InsDoBep", Key14InsDoBep);
    public static int Key15InsDoBep = PlayerPrefs.GetInt("Key15InsDoBep", Key15InsDoBep);
    public static int Key16InsDoBep = PlayerPrefs.GetInt("Key16InsDoBep", Key16InsDoBep);
    public static int Key17InsDoBep = PlayerPrefs.GetInt("Key17InsDoBep", Key17InsDoBep);
    /// <summary>
    /// For bep4 and bep5 only the value 1 is acted on, and only child 1 is filled. Those two kinds
    /// are handled inline rather than through LoadBanBep.
    /// </summary>
    public static int[] ListInsDoBep = { Key0InsDoBep, Key1InsDoBep, Key2InsDoBep, Key3InsDoBep, Key4InsDoBep, Key5InsDoBep, Key6InsDoBep, Key7InsDoBep, Key8InsDoBep, Key9InsDoBep, Key10InsDoBep, Key11InsDoBep, Key12InsDoBep, Key13InsDoBep, Key14InsDoBep, Key15InsDoBep, Key16InsDoBep, Key17InsDoBep };
    //Luu NameINs
    public static string Key0NameIns = PlayerPrefs.GetString("Key0NameIns", Key0NameIns);
    /// <summary>
    /// Saved ingredient name per slot. LoadBanBep matches it with Contains against "thittuoi",
    /// "botmi" and "phomat" names. The bep4 and bep5 branches match four finished-item names.
    /// </summary>
    public static string Key1NameIns = PlayerPrefs.GetString("Key1NameIns", Key1NameIns);
    public static string Key2NameIns = PlayerPrefs.GetString("Key2NameIns", Key2NameIns);
    public static string Key3NameIns = PlayerPrefs.GetString("Key3NameIns", Key3NameIns);
    public static string Key4NameIns = PlayerPrefs.GetString("Key4NameIns", Key4NameIns);
    public static string Key5NameIns = PlayerPrefs.GetString("Key5NameIns", Key5NameIns);
    public static string Key6NameIns = PlayerPrefs.GetString("Key6NameIns", Key6NameIns);
    public static string Key7NameIns = PlayerPrefs.GetString("Key7NameIns", Key7NameIns);
    public static string Key8NameIns = PlayerPrefs.GetString("Key8NameIns", Key8NameIns);
    public static string Key9NameIns = PlayerPrefs.GetString("Key9NameIns", Key9NameIns);
    public static string Key10NameIns = PlayerPrefs.GetString("Key10NameIns", Key10NameIns);
    public static string Key11NameIns = PlayerPrefs.GetString("Key11NameIns", Key11NameIns);
    public static string Key12NameIns = PlayerPrefs.GetString("Key12NameIns", Key12NameIns);
    public static string Key13NameIns = PlayerPrefs.GetString("Key13NameIns", Key13NameIns);
    public static string Key14NameIns = PlayerPrefs.GetString("Key14NameIns", Key14NameIns);
    public static string Key15NameIns = PlayerPrefs.GetString("Key15NameIns", Key15NameIns);
    public static string Key16NameIns = PlayerPrefs.GetString("Key16NameIns", Key16NameIns);
    public static string Key17NameIns = PlayerPrefs.GetString("Key17NameIns", Key17NameIns);
    /// <summary>
    /// One name per slot. Every spot that a ListInsDoBep code fills for a slot therefore gets the
    /// same ingredient prefab.
    /// </summary>
    public static string[] ListNameIns = { Key0NameIns, Key1NameIns, Key2NameIns, Key3NameIns, Key4NameIns, Key5NameIns, Key6NameIns, Key7NameIns, Key8NameIns, Key9NameIns, Key10NameIns, Key11NameIns, Key12NameIns, Key13NameIns, Key14NameIns, Key15NameIns, Key16NameIns, Key17NameIns };
    //Luu Complete
    public static int Key0DemComplete = PlayerPrefs.GetInt("Key0DemComplete", Key0DemComplete);
    /// <summary>
    /// Per-slot code in the same scheme as ListInsDoBep that says which filled spots show their
    /// finished sprite. For example, code 5 finishes children 1 and 3.
    /// </summary>
    public static int Key1DemComplete = PlayerPrefs.GetInt("Key1DemComplete", Key1DemComplete);
    public static int Key2DemComplete = PlayerPrefs.GetInt("Key2DemComplete", Key2DemComplete);
    public static int Key3DemComplete = PlayerPrefs.GetInt("Key3DemComplete", Key3DemComplete);
    public static int Key4DemComplete = PlayerPrefs.GetInt("Key4DemComplete", Key4DemComplete);
    public static int Key5DemComplete = PlayerPrefs.GetInt("Key5DemComplete", Key5DemComplete);
    public static int Key6DemComplete = PlayerPrefs.GetInt("Key6DemComplete", Key6DemComplete);
    public static int Key7DemComplete = PlayerPrefs.GetInt("Key7DemComplete", Key7DemComplete);
    public static int Key8DemComplete = PlayerPrefs.GetInt("Key8DemComplete", Key8DemComplete);
    public static int Key9DemComplete = PlayerPrefs.GetInt("Key9DemComplete", Key9DemComplete);
    public static int Key10DemComplete = PlayerPrefs.GetInt("Key10DemComplete", Key10DemComplete);
    public static int Key11DemComplete = PlayerPrefs.GetInt("Key11DemComplete", Key11DemComplete);
    public static int Key12DemComplete = PlayerPrefs.GetInt("Key12DemComplete", Key12DemComplete);
    public static int Key13DemComplete = PlayerPrefs.GetInt("Key13DemComplete", Key13DemComplete);
    public static int Key14DemComplete = PlayerPrefs.GetInt("Key14DemComplete", Key14DemComplete);
    public static int Key15DemComplete = PlayerPrefs.GetInt("Key15DemComplete", Key15DemComplete);
    public static int Key16DemComplete = PlayerPrefs.GetInt("Key16DemComplete", Key16DemComplete);
    public static int Key17DemComplete = PlayerPrefs.GetInt("Key17DemComplete", Key17DemComplete);
    /// <summary>
    /// Compared for equality only. A value that does not name a spot the current ListInsDoBep case
    /// covers leaves every sprite as instantiated.
    /// </summary>
    public static int[] ListComplete = { Key0DemComplete, Key1DemComplete, Key2DemComplete, Key3DemComplete, Key4DemComplete, Key5DemComplete, Key6DemComplete, Key7DemComplete, Key8DemComplete, Key9DemComplete, Key10DemComplete, Key11DemComplete, Key12DemComplete, Key13DemComplete, Key14DemComplete, Key15DemComplete, Key16DemComplete, Key17DemComplete };

    public GameObject Imghuongdan;
    public int RanDomMonAn;
    /// <summary>
    /// Stock and progress counters shared as statics. Start loads each one with its current value
    /// (0 unless set elsewhere) as fallback, and Update writes each back under a key with the same
    /// name.
    /// </summary>
    public static int MonAn1, MonAn2, MonAn3, MonAn4
    , MonAn5, MonAn6, MonAn7,
    NguyenLieu1, NguyenLieu2,
    NguyenLieu3, NguyenLieu4, NguyenLieu5,
    NguyenLieu6, NguyenLieu7, TuDoAn, RangeLevel, CountImageLevel;
    // Start is called before the first frame update
    void Start()
    {
        // Each read uses the field's present value as the fallback. Keys never saved keep that
        // value, while saved keys replace it.
        TuDoAn = PlayerPrefs.GetInt("TuDoAn", TuDoAn);
        MonAn1 = PlayerPrefs.GetInt("MonAn1", MonAn1);
        MonAn2 = PlayerPrefs.GetInt("MonAn2", MonAn2);
        MonAn3 = PlayerPrefs.GetInt("MonAn3", MonAn3);
        MonAn4 = PlayerPrefs.GetInt("MonAn4", MonAn4);
        MonAn5 = PlayerPrefs.GetInt("MonAn5", MonAn5);
        MonAn6 = PlayerPrefs.GetInt("MonAn6", MonAn6);
        MonAn7 = PlayerPrefs.GetInt("MonAn7", MonAn7);
        NguyenLieu1 = PlayerPrefs.GetInt("NguyenLieu1", NguyenLieu1);
        NguyenLieu2 = PlayerPrefs.GetInt("NguyenLieu2", NguyenLieu2);
        NguyenLieu3 = PlayerPrefs.GetInt("NguyenLieu3", NguyenLieu3);
        NguyenLieu4 = PlayerPrefs.GetInt("NguyenLieu4", NguyenLieu4);
        NguyenLieu5 = PlayerPrefs.GetInt("NguyenLieu5", NguyenLieu5);
        NguyenLieu6 = PlayerPrefs.GetInt("NguyenLieu6", NguyenLieu6);
        NguyenLieu7 = PlayerPrefs.GetInt("NguyenLieu7", NguyenLieu7);
        // Coin, Gem and Level fall back to 1500, 15 and 1 from their initializers. RangeLevel and
        // CountImageLevel fall back to 0.
        Coin = PlayerPrefs.GetInt("Coin", Coin);
        Gem = PlayerPrefs.GetInt("Gem", Gem);
        Level = PlayerPrefs.GetInt("Level", Level);
        RangeLevel = PlayerPrefs.GetInt("RangeLevel", RangeLevel);
        CountImageLevel = PlayerPrefs.GetInt("CountImageLevel", CountImageLevel);
        // The rebuild is deferred rather than run here. ManagerObjectAll.manager and
        // MangerPosTable.mang are first read one second later and must be assigned by then, or
        // LoadInsListObjet throws on the first matching slot.
        StartCoroutine(waitload());
    }
    /// <summary>
    /// Coroutine that only waits and then rebuilds the saved layout. It runs once per Start of this
    /// component.
    /// </summary>
    IEnumerator waitload()
    {
        // WaitForSeconds uses scaled time. With Time.timeScale at 0 the delay never ends and the
        // layout is not rebuilt until time resumes.
        yield return new WaitForSeconds(1);
        LoadInsListObjet();
    }
    // Update is called once per frame
    void Update()
    {
        // Unity calls Start before this object's first Update, so the saved values are already in
        // the fields when these writes begin and the defaults never overwrite a stored save. Only
        // the counters are written here. The per-slot keys read at class load are not written by
        // this class.
        PlayerPrefs.SetInt("Coin", Coin);
        PlayerPrefs.SetInt("Gem", Gem);
        PlayerPrefs.SetInt("Level", Level);
        PlayerPrefs.SetInt("RangeLevel", RangeLevel);
        PlayerPrefs.SetInt("CountImageLevel", CountImageLevel);
        PlayerPrefs.SetInt("TuDoAn", TuDoAn);
        PlayerPrefs.SetInt("MonAn1", MonAn1);
        PlayerPrefs.SetInt("MonAn2", MonAn2);
        PlayerPrefs.SetInt("MonAn3", MonAn3);
        PlayerPrefs.SetInt("MonAn4", MonAn4);
        PlayerPrefs.SetInt("MonAn5", MonAn5);
        PlayerPrefs.SetInt("MonAn6", MonAn6);
        PlayerPrefs.SetInt("MonAn7", MonAn7);
        PlayerPrefs.SetInt("NguyenLieu1", NguyenLieu1);
        PlayerPrefs.SetInt("NguyenLieu2", NguyenLieu2);
        PlayerPrefs.SetInt("NguyenLieu3", NguyenLieu3);
        PlayerPrefs.SetInt("NguyenLieu4", NguyenLieu4);
        PlayerPrefs.SetInt("NguyenLieu5", NguyenLieu5);
        PlayerPrefs.SetInt("NguyenLieu6", NguyenLieu6);
        PlayerPrefs.SetInt("NguyenLieu7", NguyenLieu7);
        // Writes every pending preference to storage on every frame, so any change to the counters
        // is persisted by the end of the frame it was made in.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The object instantiated for the current slot. It is cleared at the start of each loop
    /// iteration, so a slot never reuses the previous slot's object, and LoadBanBep reads it.
    /// </summary>
    private GameObject LoadListObj;
    /// <summary>
    /// Rebuilds the scene from the 18 slot arrays. Each call instantiates new objects and nothing
    /// here destroys earlier ones, so calling it twice spawns a second set. All spawned objects are
    /// created without a parent, so they are not children of their table.
    /// </summary>
    public void LoadInsListObjet()
    {
        // ListKey.Length is 18. MangerPosTable.mang.PosTable needs an entry at every index whose
        // name matches a table or kitchen pattern.
        for (int i = 0; i < ListKey.Length; i++)
        {
            LoadListObj = null;
            //kiểm tra DồnAn có tồn tại
            if (ListKey[i].ToString() != null)
            {
                //Load bàn trắng
                if (ListKey[i].Contains("bantrangkhan(Clone)"))
                {
                    // "bantrangkhan(Clone)" maps to Banan[0], placed at the slot's PosTable
                    // position with no rotation. The five table branches differ only in prefab
                    // index.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banan[0], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    // btnShowcoin's z scale is set to 0, and x and y come from the saved float for
                    // this slot.
                    LoadListObj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ListScaleCoin[i], ListScaleCoin[i], 0);
                    // The restored countdown goes to the MovingBanAn on child index 4, so every
                    // Banan prefab must have at least five children with that component on the
                    // fifth.
                    LoadListObj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining = ListCountTime[i];
                }
                // The patterns do not overlap. "bandokhan(Clone)" does not contain "bando(Clone)"
                // because "khan" follows "bando" before the parenthesis, so that name picks
                // Banan[4] and only Banan[4].
                if (ListKey[i].Contains("bando(Clone)"))
                {
                    // "bando(Clone)" maps to Banan[1], with the same scale and timer restoration
                    // as the other table kinds.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banan[1], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadListObj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ListScaleCoin[i], ListScaleCoin[i], 0);
                    LoadListObj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining = ListCountTime[i];
                }
                // Separate if statements rather than else-if. A single saved name would need to
                // contain two patterns to trigger two branches, and then only the later object
                // would stay in LoadListObj.
                if (ListKey[i].Contains("banvangkhan(Clone)"))
                {
                    // "banvangkhan(Clone)" maps to Banan[2].
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banan[2], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadListObj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ListScaleCoin[i], ListScaleCoin[i], 0);
                    LoadListObj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining = ListCountTime[i];
                }
                if (ListKey[i].Contains("bantimkhan(Clone)"))
                {
                    // "bantimkhan(Clone)" maps to Banan[3].
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banan[3], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadListObj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ListScaleCoin[i], ListScaleCoin[i], 0);
                    LoadListObj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining = ListCountTime[i];
                }
                if (ListKey[i].Contains("bandokhan(Clone)"))
                {
                    // "bandokhan(Clone)" maps to Banan[4], the last table kind. The kitchen
                    // branches further down reuse LoadListObj for other prefab families.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banan[4], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadListObj.GetComponent<ControllBanAn>().btnShowcoin.transform.localScale = new Vector3(ListScaleCoin[i], ListScaleCoin[i], 0);
                    LoadListObj.transform.GetChild(4).GetComponent<MovingBanAn>().timeRemaining = ListCountTime[i];
                }
                // At this point LoadListObj can only hold a table from the five branches above,
                // because the kitchen branches come later. Slots with no table match, and tables
                // whose prefab is not tagged "Obstacles", skip all customer and dish restoration.
                if (LoadListObj != null && LoadListObj.tag == ("Obstacles"))
                {
                    // These four values are copied before any customer or dish is spawned, so the
                    // table's own logic sees the same indices.
                    LoadListObj.GetComponent<ControllBanAn>().rd = ListRD[i];
                    LoadListObj.GetComponent<ControllBanAn>().rddoan = ListRDOAN[i];
                    LoadListObj.GetComponent<ControllBanAn>().IntIsCheck = ListIsCheck[i];
                    // PosTargetGmNow receives the same index that positions the gmnow customer and
                    // InsDoan1 below, so the component and the spawned objects agree on the seat.
                    LoadListObj.GetComponent<ControllBanAn>().PosTargetGmNow = ListKeyPosTarget[i];
                    //logic khách gmnow
                    if (Level >= 10)
                    {
                        // The second customer and second dish are restored only at level 10 and
                        // above. With Level 9, a saved ListKeyGmnow name is ignored and gmnow
                        // stays as the prefab left it.
                        if (ListKeyGmnow[i].Contains("khach 4-cogai(Clone)"))
                        {
                            // "khach 4-cogai(Clone)" maps to Khachhang[0], spawned at the PosHuman
                            // entry chosen by ListKeyPosTarget[i] and stored as gmnow. The
                            // sortingOrder is applied only after the object exists.
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[0], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        if (ListKeyGmnow[i].Contains("khach 5-cogai(Clone)"))
                        {
                            // "khach 5-cogai(Clone)" maps to Khachhang[1]. The seven gmnow
                            // branches follow the same order of indices as the gm branches below.
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[1], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        if (ListKeyGmnow[i].Contains("khach 9-bagia(Clone)"))
                        {
                            // "khach 9-bagia(Clone)" maps to Khachhang[2].
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[2], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        // "khach 10-bagia(Clone)" does not contain "khach 1-thanhnienaodo(Clone)"
                        // or any other pattern, since "0" follows "khach 1". It maps only to
                        // Khachhang[3].
                        if (ListKeyGmnow[i].Contains("khach 10-bagia(Clone)"))
                        {
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[3], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        if (ListKeyGmnow[i].Contains("khach 8-thanhnien(Clone)"))
                        {
                            // "khach 8-thanhnien(Clone)" maps to Khachhang[4]. "khach
                            // 1-thanhnienaodo(Clone)" does not contain this pattern because the
                            // number before the dash differs.
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[4], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        if (ListKeyGmnow[i].Contains("khach 1-thanhnienaodo(Clone)"))
                        {
                            // "khach 1-thanhnienaodo(Clone)" maps to Khachhang[5].
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[5], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                        if (ListKeyGmnow[i].Contains("khach 6-onggia(Clone)"))
                        {
                            // "khach 6-onggia(Clone)" maps to Khachhang[6], the last customer
                            // kind, again drawn at the saved ListKeyLayerGmnow order.
                            LoadListObj.GetComponent<ControllBanAn>().gmnow = Instantiate(ManagerObjectAll.manager.Khachhang[6], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListKeyPosTarget[i]].transform.position
                            , Quaternion.identity);
                            //Sort layer Gmnow
                            LoadListObj.GetComponent<ControllBanAn>().gmnow.GetComponent<MeshRenderer>().sortingOrder = ListKeyLayerGmnow[i];
                        }
                    }
                    // The main customer has no level condition. It is placed at
                    // PosHuman[ListRD[i]] and drawn at ListIsCheck[i], so its seat and order come
                    // from different arrays than the gmnow customer's.
                    if (ListHuman[i].Contains("khach 4-cogai(Clone)"))
                    {

                        // "khach 4-cogai(Clone)" maps to Khachhang[0], stored in gm. ListRD[i]
                        // must index an existing PosHuman entry.
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[0], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 5-cogai(Clone)"))
                    {
                        // "khach 5-cogai(Clone)" maps to Khachhang[1].
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[1], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 9-bagia(Clone)"))
                    {
                        // "khach 9-bagia(Clone)" maps to Khachhang[2].
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[2], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 10-bagia(Clone)"))
                    {
                        // "khach 10-bagia(Clone)" maps to Khachhang[3].
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[3], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 8-thanhnien(Clone)"))
                    {
                        // "khach 8-thanhnien(Clone)" maps to Khachhang[4].
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[4], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 1-thanhnienaodo(Clone)"))
                    {
                        // "khach 1-thanhnienaodo(Clone)" maps to Khachhang[5].
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[5], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    if (ListHuman[i].Contains("khach 6-onggia(Clone)"))
                    {
                        // "khach 6-onggia(Clone)" maps to Khachhang[6]. An empty or unmatched
                        // ListHuman entry leaves gm untouched.
                        LoadListObj.GetComponent<ControllBanAn>().gm = Instantiate(ManagerObjectAll.manager.Khachhang[6], LoadListObj.GetComponent<ControllBanAn>().PosHuman[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Sort layer
                        LoadListObj.GetComponent<ControllBanAn>().gm.GetComponent<MeshRenderer>().sortingOrder = ListIsCheck[i];
                    }
                    //Logic Đồ Ăn
                    if (ListDoAn[i].Contains("ThitNuong(Clone)"))
                    {
                        // "ThitNuong(Clone)" maps to ThucPham[0], spawned as InsDoan at
                        // PosDoAn[ListRD[i]], the seat of the main customer.
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[0], LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            // At level 10 and above, a second copy of the same dish prefab goes to
                            // the gmnow seat. Both dishes at a table are therefore always the same
                            // kind when restored.
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[0], LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("BanhMyDai(Clone)"))
                    {
                        // "BanhMyDai(Clone)" maps to ThucPham[1], with the same two-copy rule.
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[1],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            // InsDoan1 uses ListKeyPosTarget[i], so that index must also be valid
                            // for PosDoAn.
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[1],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("Phomat(Clone)"))
                    {
                        // "Phomat(Clone)" maps to ThucPham[2]. Contains is case-sensitive, so the
                        // kitchen's "phomat(Clone)" name would not match here.
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[2],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[2],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("banhmytron(Clone)"))
                    {
                        // "banhmytron(Clone)" maps to ThucPham[3].
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[3],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[3],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("BanhGoi(Clone)"))
                    {
                        // "BanhGoi(Clone)" maps to ThucPham[4].
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[4],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[4],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("Cari(Clone)"))
                    {
                        // "Cari(Clone)" maps to ThucPham[5].
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[5],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[5],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }
                    if (ListDoAn[i].Contains("Sanwich(Clone)"))
                    {
                        // "Sanwich(Clone)" maps to ThucPham[6], the last dish kind. Unmatched
                        // names leave InsDoan and InsDoan1 as the prefab set them.
                        LoadListObj.GetComponent<ControllBanAn>().InsDoan = Instantiate(ManagerObjectAll.manager.ThucPham[6],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListRD[i]].transform.position
                      , Quaternion.identity);
                        //Kiểm tra bàn chính để
                        if (Level >= 10)
                        {
                            LoadListObj.GetComponent<ControllBanAn>().InsDoan1 = Instantiate(ManagerObjectAll.manager.ThucPham[6],
                          LoadListObj.GetComponent<ControllBanAn>().PosDoAn[ListKeyPosTarget[i]].transform.position
                          , Quaternion.identity);
                        }
                    }

                }
                //Load bàn bếp
                if (ListKey[i].Contains("bep1(Clone)"))
                {
                    // "bep1(Clone)" maps to Banbep[0]. LoadListObj has to be assigned before
                    // LoadBanBep, because LoadBanBep reads the field rather than taking the object
                    // as a parameter.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banbep[0], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    // Passes the slot index so LoadBanBep reads this slot's ListInsDoBep,
                    // ListNameIns and ListComplete entries.
                    LoadBanBep(i);
                }
                if (ListKey[i].Contains("bep2(Clone)"))
                {
                    // "bep2(Clone)" maps to Banbep[1]. Its cooking children are restored by the
                    // same switch as bep1.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banbep[1], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadBanBep(i);
                }
                if (ListKey[i].Contains("bep3(Clone)"))
                {
                    // "bep3(Clone)" maps to Banbep[2], also restored through LoadBanBep.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banbep[2], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    LoadBanBep(i);
                }
                if (ListKey[i].Contains("bep4(Clone)"))
                {
                    // "bep4(Clone)" maps to Banbep[3]. Unlike bep1–bep3, this kind is restored
                    // here with finished-item prefabs from InsNguyenLieuMax5 instead of
                    // LoadBanBep.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banbep[3], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    // Only code 1 is handled for this kind, and it fills child index 1 alone. Any
                    // other saved code leaves the kitchen empty.
                    if (ListInsDoBep[i] == 1)
                    {
                        // "PhomatFinishPhu(Clone)" maps to InsNguyenLieuMax5[0], spawned at child
                        // 1's position and stored in that child's Nuongthitdemo.obj.
                        if (ListNameIns[i].StartsWith("PhomatFinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).
                            GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[0],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        // StartsWith, so the bep5_ names below do not match here as well.
                        if (ListNameIns[i].StartsWith("BanhmifinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).
                            GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[2],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        // "bep5_BanhmifinishPhu(Clone)" maps to InsNguyenLieuMax5[4]. That name
                        // does not start with "BanhmifinishPhu(Clone)", so only this branch fires
                        // for it.
                        if (ListNameIns[i].Contains("bep5_BanhmifinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).
                           GetComponent<Nuongthitdemo>().obj
                            = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[4],
                           LoadListObj.transform.GetChild(1).transform.position,
                           Quaternion.identity);
                        }
                        // "bep5_PhomatFinishPhu(Clone)" maps to InsNguyenLieuMax5[6]. Only even
                        // indices of InsNguyenLieuMax5 are used on this path.
                        if (ListNameIns[i].Contains("bep5_PhomatFinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).
                            GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[6],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        //Logic Ing sprtie nugyên liệu
                        if (ListComplete[i] == 1)
                        {
                            // The sprite swap reads obj, so it expects one of the four name
                            // branches above to have filled child 1's obj. With ListComplete[i] ==
                            // 1, the item shows its ScThitnuong.spriteFinish.
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                             = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                        }
                    }

                }
                if (ListKey[i].Contains("bep5(Clone)"))
                {
                    // "bep5(Clone)" maps to Banbep[4]. It is restored with exactly the same four
                    // names, InsNguyenLieuMax5 indices 0, 2, 4 and 6, and child 1 as bep4, only
                    // the kitchen prefab differs.
                    LoadListObj = Instantiate(ManagerObjectAll.manager.Banbep[4], MangerPosTable.mang.PosTable[i].transform.position
                    , Quaternion.identity);
                    // As for bep4, only ListInsDoBep[i] == 1 restores anything.
                    if (ListInsDoBep[i] == 1)
                    {
                        // A prefix test, so "bep5_PhomatFinishPhu(Clone)" is handled by the
                        // Contains branch further down and not here.
                        if (ListNameIns[i].StartsWith("PhomatFinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[0],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        if (ListNameIns[i].StartsWith("BanhmifinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[2],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        // Contains is used for the "bep5_" names. Their longer prefix keeps them
                        // from also matching the plain Contains patterns of other branches in this
                        // block.
                        if (ListNameIns[i].Contains("bep5_BanhmifinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[4],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        if (ListNameIns[i].Contains("bep5_PhomatFinishPhu(Clone)"))
                        {
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                             = Instantiate(ManagerObjectAll.manager.InsNguyenLieuMax5[6],
                            LoadListObj.transform.GetChild(1).transform.position,
                            Quaternion.identity);
                        }
                        //Logic Ing sprtie nugyên liệu
                        if (ListComplete[i] == 1)
                        {
                            // Same finished-sprite rule as bep4: code 1 in ListComplete finishes
                            // the single item on child 1.
                            LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                             = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                        }
                    }

                }
            }

        }

    }
    /// <summary>
    /// Restores the cooking spots of a bep1, bep2 or bep3 kitchen for slot i. It works on the
    /// object currently in LoadListObj and must run right after LoadInsListObjet instantiates that
    /// kitchen. The ListInsDoBep code picks which of children 1–3 get the ingredient named in
    /// ListNameIns. ListComplete, in the same code scheme, picks which of those show spriteFinish.
    /// </summary>
    public void LoadBanBep(int i)
    {
        //Kiểm Tra Ins đồ theo bàn
        switch (ListInsDoBep[i])
        {
            //Thit@BOT=PHOMAT@x1
            case 1:
                // "thittuoi(Clone)" maps to InsNguyenLieu[0], "botmi(Clone)" to InsNguyenLieu[2]
                // and "phomat(Clone)" to InsNguyenLieu[4]. Every case uses this mapping and only
                // the target children change.
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                }
                // Code 1 fills child index 1 only. Each ingredient object is placed at that
                // child's position and stored in its Nuongthitdemo.obj.
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                }
                // The ingredient branches are independent ifs. A name that matched more than one
                // pattern would leave obj pointing at the last one spawned.
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).
                   GetComponent<Nuongthitdemo>().obj
                    = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                   LoadListObj.transform.GetChild(1).transform.position,
                   Quaternion.identity);
                }

                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 1)
                {
                    // Instantiation has to come before this swap, since the swap replaces the
                    // sprite of the object just stored in obj. For code 1, only ListComplete 1
                    // finishes the item.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // Cases never fall through. Each code restores exactly its own children and then
                // leaves the switch.
                break;
            //Thit@x2
            case 2:
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 2 targets child index 2 alone, with the same ingredient mapping.
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(2).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 2)
                {
                    // For code 2, the finished sprite is shown only when ListComplete[i] is 2.
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                break;
            //Botmi@x3   
            case 3:
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 3 targets child index 3 alone.
                    LoadListObj.transform.GetChild(3).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);
                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 3)
                {
                    // For code 3, ListComplete[i] must equal 3 to show the finished sprite. Any
                    // other value leaves the raw ingredient sprite.
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                break;
            //Thit@X2-BOT=PHOMAT@X2
            case 4:
                //Kiểm tra đồ ăn trong bếp
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 4 fills children 1 and 2 with two separate instances of the same
                    // ingredient prefab.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    // The second spot gets its own Instantiate call, so the two ingredient objects
                    // are independent.
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);

                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 1)
                {
                    // Completion codes for a pair follow the same scheme. For code 4, 1 finishes
                    // child 1, 2 finishes child 2, and 4 finishes both.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 2)
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // ListComplete 4 means both spots of this pair are finished, matching the code 4
                // that filled them.
                if (ListComplete[i] == 4)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                                       = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                break;
            //Thit@X2-BOT@X2
            case 5:
                //Kiểm tra đồ ăn trong bếp
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 5 fills children 1 and 3. Child 2 is left as the prefab built it.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    // Child 3 is the second spot for code 5, so the completion checks below test
                    // 1, 3 and 5.
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 1)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // ListComplete 3 finishes only child 3. For example, code 5 with ListComplete 3
                // shows child 1 raw and child 3 finished.
                if (ListComplete[i] == 3)
                {
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;

                }
                // ListComplete 5 finishes both children 1 and 3.
                if (ListComplete[i] == 5)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                break;
            //Thit@x2-PHOMAT@X2
            case 6:
                //Kiểm tra đồ ăn trong bếp
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 6 fills children 2 and 3. Child 1 gets nothing.
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    LoadListObj.transform.GetChild(2).
                    GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 2)
                {
                    // For code 6, ListComplete 2 finishes child 2, 3 finishes child 3, and 6
                    // finishes both.
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 3)
                {
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // Both spots of the 2-and-3 pair are finished when ListComplete equals the case's
                // own code.
                if (ListComplete[i] == 6)
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;

                }
                break;

            //Thit@x4
            case 7:
                //Kiểm tra đồ ăn trong bếp
                if (ListNameIns[i].Contains("thittuoi(Clone)"))
                {
                    // Code 7 fills all three cooking children with the same ingredient.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[0],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                if (ListNameIns[i].Contains("botmi(Clone)"))
                {
                    // Three independent instances of InsNguyenLieu[2] are created, one per child.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[2],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);
                }
                if (ListNameIns[i].Contains("phomat(Clone)"))
                {
                    // Three independent instances of InsNguyenLieu[4] are created, one per child.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(1).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(2).transform.position,
                    Quaternion.identity);
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj
                     = Instantiate(ManagerObjectAll.manager.InsNguyenLieu[4],
                    LoadListObj.transform.GetChild(3).transform.position,
                    Quaternion.identity);

                }
                //Logic Ing sprtie nugyên liệu
                if (ListComplete[i] == 1)
                {
                    // All seven completion codes apply to a full kitchen: 1, 2 and 3 finish one
                    // child each.
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 2)
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 3)
                {
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // 4, 5 and 6 finish a pair, namely children 1 and 2, 1 and 3, or 2 and 3.
                if (ListComplete[i] == 4)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 5)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                if (ListComplete[i] == 6)
                {
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }
                // 7 finishes every spot. For example, ListInsDoBep 7 with ListComplete 7 restores
                // three finished items.
                if (ListComplete[i] == 7)
                {
                    LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(1).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(2).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                    LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<SpriteRenderer>().sprite
                     = LoadListObj.transform.GetChild(3).GetComponent<Nuongthitdemo>().obj.GetComponent<ScThitnuong>().spriteFinish;
                }

                // Codes outside 1–7, including the 0 a missing key gives, match no case and leave
                // the kitchen's children without a restored ingredient.
                break;
        }
    }
}
