/*
 * Drives one restaurant table through a full serving cycle. It spawns a random customer (and, from
 * level 10, a companion), walks them along waypoint legs to a seat, sends a server who places a
 * dish, and pays coins and experience when the coin button is clicked. Each Update advances small
 * integer stage fields (coutmove, checkposchung, xacdinhvitri, demmovehuman, demmovephucvu),
 * moving with Vector3.MoveTowards and switching stages on exact position checks. MovingHuman holds
 * the per-table entry leg for both the customer and the server, so its counters are shared and the
 * customer's walk must end before the server's starts. The table finds its own slot among
 * MangerPosTable.mang.PosTable by exact position, and that slot selects every route it uses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Almost all state is public fields that Update reads as a state machine. Changing one from
/// outside, such as checkgoimon or isCheck, moves the table into a different phase on the next
/// frame.
/// </summary>
public class ControllBanAn : MonoBehaviour {
	/// <summary>
	/// Set in Awake to this instance. With several tables in a scene, each Awake overwrites it, so
	/// it refers to whichever table woke last.
	/// </summary>
	public static ControllBanAn ctrl;
	private float time=30;
	public Button oke;
	public Button Help;
	public Button showoke;
	public Button showHelp;
	public Button Coin;
	public GameObject btnOke;
	public GameObject btnHelp;
	public GameObject btnShowoke;
	public GameObject btnshowHelp;
	public GameObject btnShowcoin;
	/// <summary>
	/// Index 0 is the coin prefab and index 1 the experience prefab that the Coin listener spawns
	/// and flies to the UI counters.
	/// </summary>
	public GameObject[] InsCoin;
	public int IntIsCheck;
	/// <summary>
	/// False means the table still needs a seated customer. Start sets it from whether gm was
	/// assigned, and Update's spawn-and-walk block runs only while it is false. It turns true on
	/// the frame the customer lands on a PosHuman seat.
	/// </summary>
	public bool isCheck;
	public int isVitri;
	/// <summary>
	/// PosDoAn[i] is where the dish for seat PosHuman[i] is placed and parented. Both arrays are
	/// indexed by the seat number rd (0 to 3), and PosDoAn is also indexed by PosTargetGmNow for
	/// the companion's copy.
	/// </summary>
	public Transform[] PosDoAn;
	public Transform[] PosHuman;
	/// <summary>
	/// gm is the main customer and gmnow the optional companion created from level 10. gmnow stays
	/// null below that level, and rewards, animation speed and button showing all branch on whether
	/// it is null.
	/// </summary>
	public GameObject gm;
	public GameObject gmnow;
	/// <summary>
	/// Update's server-and-dish block runs only while this is true. The first such frame spawns the
	/// server, and dem then keeps that spawn to one.
	/// </summary>
	public bool checkgoimon=false;
	/// <summary>
	/// Customer walk stage. 0 walks to the side entry (left[1] or right[1]), 1 walks through
	/// poschung and poschung1, 2 takes the table-specific leg in MovingHuman, and 3 makes the final
	/// approach to the seat. The last block of Update puts it back to 0 once everyone is seated.
	/// </summary>
	public int coutmove=0;
	/// <summary>
	/// Chooses PhucVu[0] or PhucVu[1] as the server prefab, because Random.Range with ints excludes
	/// its upper bound of 2.
	/// </summary>
	private int rdgoimon;
	/// <summary>
	/// 0 until the server has been instantiated for this serving, then 1.
	/// </summary>
	public int dem=0;
	public Transform PosPhucVu;
	/// <summary>
	/// BeginPosPhucVu1, then PosPhucVu1, are the two extra stops the server walks after MovingHuman
	/// for the middle seats rd 1 and 2. Reaching PosPhucVu1 is what triggers the dish spawn for
	/// those seats.
	/// </summary>
	public Transform BeginPosPhucVu1;
	public Transform PosPhucVu1;
	public GameObject objphucvu;
	/// <summary>
	/// Flying coin and experience objects from the latest reward click. effeceCoin destroys them
	/// after their flight.
	/// </summary>
	private GameObject Tcoin;
	private GameObject Texp;
	/// <summary>
	/// The dish currently on the table. While it is non-null, gm's first child is shown, seated
	/// customers keep animating, and the final block of Update does not call ShowBtn.
	/// </summary>
	public GameObject InsDoan;
	/// <summary>
	/// The companion's copy of the dish, made by SpawmDoan at PosDoAn[PosTargetGmNow].
	/// </summary>
	public GameObject InsDoan1;
	/// <summary>
	/// Becomes true in the same frame the dish is placed. From then on the server no longer walks
	/// toward the seat; instead it follows LoopMoving away and is removed by wait.
	/// </summary>
	public bool checkmovephucvu=false;
	/// <summary>
	/// Guards the dish spawn so InsDoan is created only once per serving, even though the server
	/// stays on its stop point for many frames.
	/// </summary>
	public bool checkinsdoan=false;
	/// <summary>
	/// Corner points before the seats. On the customer's path, PosLeft[1] leads to seat 1 and
	/// PosLeft[0] to seat 2. PosRight[1] leads to seat 0 and PosRight[0] to seat 3, for both the
	/// customer and the server.
	/// </summary>
	public Transform[] PosLeft;
	public Transform[] PosRight;
	/// <summary>
	/// Sub-stage of coutmove 3: 0 while walking to the PosLeft/PosRight corner for the seat, 1
	/// while walking from there onto the PosHuman seat.
	/// </summary>
	public int xacdinhvitri=0;
	/// <summary>
	/// Lets the seating code freeze the customer's animation only on the first arrival frame. After
	/// that, timeScale is left to the top of Update, which freezes it while no dish exists and
	/// plays it when one does.
	/// </summary>
	private bool checktimescale=false;
	public GameObject nenvang;
	public bool kiemtrahuman=false;
	private GameObject Tdoan1;
	private GameObject Tdoan2;
	/// <summary>
	/// Sub-stage of the three-step entry (PosBegin, PosBegin4, PosBegin5) used by tables 15 to 17
	/// for rd 1 and 2. It is reset to 0 only when the customer, not the server, finishes that leg.
	/// </summary>
	public int numberbegin=0;
	/// <summary>
	/// 0 while walking to poschung, 1 while walking on to poschung1. It is set back to 0 when
	/// coutmove becomes 2, so the next customer starts clean.
	/// </summary>
	public int checkposchung=0;
	/// <summary>
	/// Seat index 0 to 3 rolled by RandomHuman. Values below 2 bring the customer in from the left,
	/// 2 and 3 from the right. The customer reaches seats 0 and 3 through PosRight and seats 1 and
	/// 2 through PosLeft. The server uses PosRight for 0 and 3, and BeginPosPhucVu1/PosPhucVu1 for
	/// 1 and 2.
	/// </summary>
	public int rd=0;
	public int rdnow=0;
	/// <summary>
	/// Set at the end of RandomHuman, so the Invoke in Update stops being scheduled once a customer
	/// has been rolled.
	/// </summary>
	public bool checkspawm=false;
	/// <summary>
	/// Dish number 1 to 7. ThucPham and sprDoan are read at rddoan-1, and the Coin listener pays by
	/// it. If isChef is outside 1 to 5, RandomHuman leaves it unchanged (0 at first), and no case
	/// in the dish or reward switches matches 0.
	/// </summary>
	public int rddoan=0;
	/// <summary>
	/// Server leg counter for the middle seats: 0 toward BeginPosPhucVu1, 1 toward PosPhucVu1.
	/// </summary>
	private int demmovephucvu=0;
	/// <summary>
	/// Set by MovingHuman when the server finishes the table leg. Until then, Update keeps calling
	/// MovingHuman for the server each frame.
	/// </summary>
	public bool movingphucvu=false;
	/// <summary>
	/// Waypoint path the server follows away after delivering. MovingHuman rebuilds it on each call
	/// for this table's slot and rd. It has three points ending at the server spawn point, or five
	/// for tables 15 to 17 on rd 1 and 2. LoopMoving1 is the matching longer path through
	/// poschung1, poschung and left[1] to left[0].
	/// </summary>
	public Transform[] LoopMoving;
	public Transform[] LoopMoving1;
	private Text txtgm;
	/// <summary>
	/// When true, holds a left-side customer at coutmove 2 by skipping the MovingHuman call. The
	/// right-side path has no such check.
	/// </summary>
	public bool checkcoutmove=false;
	/// <summary>
	/// Set by the Coin listener when the reward is collected.
	/// </summary>
	public bool clickpice=false;
	/// <summary>
	/// While true, the final block of Update does not call ShowBtn. The three button listeners set
	/// it, hideHelp clears it, and waitcheck sets or clears it from gm's place one second after
	/// Start.
	/// </summary>
	public bool checkshowbutton=false;
	/// <summary>
	/// Leg counter inside MovingHuman: 0 toward the entry point, 1 toward the table's PosMoveTable
	/// point. The customer and server walks share it, which is why each arrival resets it to 0
	/// before the next walker starts.
	/// </summary>
	private int demmovehuman=0;
	/// <summary>
	/// Seat index 0 to 3 chosen by KiemTraPosGmNow for the companion. SpawmDoan places the
	/// companion's dish copy at PosDoAn[PosTargetGmNow].
	/// </summary>
	public int PosTargetGmNow;
	
	/// <summary>
	/// Awake runs before any Start in the scene, so Start methods elsewhere can already read ctrl.
	/// </summary>
	void Awake(){
		ctrl=this;
	}
	/// <summary>
	/// Registers the table, links it to its PosTable slot and wires the three buttons. If gm was
	/// already set in the scene, isCheck starts true and Update neither spawns nor walks a
	/// customer.
	/// </summary>
	void Start () {
		print("PosTargetGmNow"+PosTargetGmNow);
		// Checks one second later whether gm already sits on a seat, to set checkshowbutton.
		StartCoroutine(waitcheck());
		if(gm==null){
			isCheck=false;
		}
		else{
			isCheck=true;
		}
		ManagerObjectAll.manager.addlistall(this.gameObject);
		// Matches by exact Vector3 equality, so the table must stand on the same position as a
		// PosTable entry. Every entry at that position gets its CheckPosTableNull.obj pointed at
		// this table.
		for (int i = 0; i < MangerPosTable.mang.PosTable.Length; i++) {
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[i].transform.position){
				MangerPosTable.mang.PosTable[i].gameObject.GetComponent<CheckPosTableNull>().obj=this.gameObject;
			}
		}
		ManagerObjectAll.manager.AddPosTableEat(this.gameObject);
		// Order button. While SaveHD is 0 it moves the tutorial to step 14. It then hides the
		// small button and grows btnShowoke to 0.1 scale over one second.
		oke.onClick.AddListener(()=>{
			if(HuongDanGame.SaveHD==0){
				HuongDanGame.CountHD=14;
			}
			btnOke.SetActive(false);
			iTween.ScaleTo(btnShowoke, iTween.Hash("scale",new Vector3(0.1f,0.1f,0),"time",1f,"easetype","linear"));
			checkshowbutton=true;
			ManagerSound.manager.Sound_3();
			// Keeps only one order panel open. Every other table in lstobj whose btnShowoke is not
			// zero-scaled has it collapsed at once and its btnOke shown again. Each entry must
			// carry a ControllBanAn component.
			if(ManagerObjectAll.manager.lstobj.Count>0){
				for (int i = 0; i < ManagerObjectAll.manager.lstobj.Count; i++) {
					if(ManagerObjectAll.manager.lstobj[i].gameObject!=this.gameObject){
						if(ManagerObjectAll.manager.lstobj[i].gameObject.GetComponent<ControllBanAn>().btnShowoke.transform.localScale!=new Vector3(0,0,0)){
							ManagerObjectAll.manager.lstobj[i].gameObject.GetComponent<ControllBanAn>().btnShowoke.transform.localScale=new Vector3(0,0,0);
							ManagerObjectAll.manager.lstobj[i].gameObject.GetComponent<ControllBanAn>().btnOke.SetActive(true);
						}
					}
				}
			}
		});
		// Hides the help button and grows the help panel. hideHelp brings the button back about
		// 4.1 seconds later.
		Help.onClick.AddListener(()=>{
			btnHelp.SetActive(false);
			iTween.ScaleTo(btnshowHelp, iTween.Hash("scale",new Vector3(0.1f,0.1f,0),"time",1f,"easetype","linear"));
			StartCoroutine(hideHelp());
			checkshowbutton=true;
			ManagerSound.manager.Sound_3();
		});
		// Reward button. While SaveHD is 0 it sets the tutorial to step 17 and marks it saved. It
		// then spawns flying coin and experience objects, lets the customer and companion move
		// again, and hides the coin button at once.
		Coin.onClick.AddListener(()=>{
			if(HuongDanGame.SaveHD==0){
				HuongDanGame.CountHD=17;
				HuongDanGame.SaveHD=1;
			}
			checkshowbutton=true;
			// Both objects are spawned at the button and pushed apart, the coin with velocity
			// (2,1) and the experience with (-2,1), before iTween carries them to the UI
			// positions.
			Tcoin=Instantiate(InsCoin[0],Coin.transform.position,Quaternion.identity);
			Texp=Instantiate(InsCoin[1],Coin.transform.position,Quaternion.identity);
			Rigidbody2D rigidcoin=Tcoin.GetComponent<Rigidbody2D>();
			Rigidbody2D rigidexp=Texp.GetComponent<Rigidbody2D>();
			rigidcoin.velocity=new Vector2(2,1);
			rigidexp.velocity=new Vector2(-2,1);
			clickpice=true;
			// Resumes the customer's animation and turns it. The companion is parented to gm, so
			// it follows gm from here on. While parented, the top of Update keeps its local
			// rotation at y 2.32.
			gm.GetComponent<SkeletonAnimation>().timeScale=1;
			gm.transform.localRotation=Quaternion.Euler(0,180,0);
			if(gmnow!=null){
				gmnow.transform.SetParent(gm.transform);
				gmnow.GetComponent<SkeletonAnimation>().timeScale=1;
				gmnow.transform.localRotation=Quaternion.Euler(0,180,0);
			}
			// Both tweens start after 0.2 s and run 1.5 s, so the objects arrive at 1.7 s, exactly
			// when effeceCoin destroys them.
			iTween.MoveTo(Tcoin,iTween.Hash("position",ManagerObjectAll.manager.PosCoin,"delay",0.2f,"time",1.5f,"easetype","linear"));
			iTween.MoveTo(Texp,iTween.Hash("position",ManagerObjectAll.manager.PosExp,"delay",0.2f,"time",1.5f,"easetype","linear"));
			// A time of 0 scales the coin button to zero immediately. The final block of Update
			// checks for that zero scale before calling ShowBtn again.
			iTween.ScaleTo(btnShowcoin, iTween.Hash("scale",new Vector3(0,0,0),"time",0,"easetype","linear"));
			StartCoroutine(effeceCoin());
			ManagerSound.manager.Sound_3();
			// Coins are 10 × (rddoan + 1) and experience is 2, both doubled when a companion
			// exists. Example: rddoan 3 with gmnow set gives Coin +80, RangeLevel and
			// CountImageLevel +4, and labels "+80" and "+4". Each label is the Text two children
			// down in its flying object. Any rddoan outside 1 to 7 adds nothing and leaves the
			// labels as spawned.
			switch (rddoan) {
			case 1:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=20;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+20";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=40;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+40";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 2:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=30;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+30";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=60;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+60";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 3:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=40;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+40";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=80;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+80";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 4:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=50;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+50";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=100;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+100";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 5:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=60;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+60";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=120;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+120";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 6:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=70;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+70";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=140;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+140";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			case 7:
				if(gmnow==null){
					ManagerSave.RangeLevel+=2;
					ManagerSave.CountImageLevel+=2;
					ManagerSave.Coin+=80;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+80";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+2";
				}
				else{
					ManagerSave.RangeLevel+=4;
					ManagerSave.CountImageLevel+=4;
					ManagerSave.Coin+=160;
					Tcoin.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+160";
					Texp.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="+4";
				}
				
				break;
			}
			
		});
	}
	/// <summary>
	/// Destroys the server 17 seconds after it is started. The leave tween lasts 25 s, so the
	/// server disappears before that tween ends.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds(17);
		Destroy(objphucvu);
	}
	/// <summary>
	/// Two seconds after the server starts leaving, its draw order is set to 40, provided it still
	/// exists.
	/// </summary>
	IEnumerator waitlayer(){
		yield return new WaitForSeconds(2);
		if(objphucvu!=null){
			objphucvu.GetComponent<MeshRenderer>().sortingOrder=40;
		}
	}
	/// <summary>
	/// Runs four parts in order each frame: animation and indicator upkeep, server and dish
	/// delivery, the customer spawn and walk while isCheck is false, and the check that shows the
	/// table's buttons once everyone is seated. Later parts read flags set earlier in the same
	/// frame.
	/// </summary>
	void Update () {
		print(HuongDanGame.CountHD);
		print(HuongDanGame.SaveHD);
		// gm's first child is shown only while a dish exists on the table.
		if(InsDoan!=null){
			if(gm!=null){
				gm.transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		else{
			if(gm!=null){
				gm.transform.GetChild(0).gameObject.SetActive(false);
			}
		}
		// On any PosHuman seat, the customer and companion freeze without a dish and animate with
		// one. Away from a seat they always animate. This overrides any timeScale set elsewhere on
		// every frame.
		if(gm!=null){
			if(gm.transform.position==PosHuman[0].transform.position||gm.transform.position==PosHuman[1].transform.position||gm.transform.position==PosHuman[2].transform.position||gm.transform.position==PosHuman[3].transform.position){
				if(InsDoan==null){
					gm.GetComponent<SkeletonAnimation>().timeScale=0;
					if(gmnow!=null){
						gmnow.GetComponent<SkeletonAnimation>().timeScale=0;
					}
				}
				else{
					gm.GetComponent<SkeletonAnimation>().timeScale=1;
					if(gmnow!=null){
						gmnow.GetComponent<SkeletonAnimation>().timeScale=1;
					}
				}
			}
			else{
				gm.GetComponent<SkeletonAnimation>().timeScale=1;
				if(gmnow!=null){
					gmnow.GetComponent<SkeletonAnimation>().timeScale=1;
				}
			}
			// A companion parented to gm by the Coin listener is held at this local rotation each
			// frame.
			if(gmnow!=null){
				if(gmnow.transform.parent==gm.transform){
					gmnow.transform.localRotation=Quaternion.Euler(0,2.32f,0);
				}
			}
		}
		if(checkgoimon==true){
			// The server prefab is chosen by rdgoimon. Its starting animation is picked by the
			// clone's name, so only these two prefab names get a specific animation.
			if(dem==0){
				objphucvu=Instantiate(ManagerObjectAll.manager.PhucVu[rdgoimon],ManagerObjectAll.manager.PosPhucVu.position,Quaternion.identity);
				if(objphucvu.name=="Boi Ban Nu(Clone)"){
					objphucvu.GetComponent<SkeletonAnimation>().AnimationName="dungim2";
				}
				else if(objphucvu.name=="Boi Ban Nam(Clone)"){
					objphucvu.GetComponent<SkeletonAnimation>().AnimationName="go";
				}
				dem=1;
			}
			if(objphucvu!=null){
				// Middle seats. The server first takes the table leg in MovingHuman until
				// movingphucvu is set. It then walks to BeginPosPhucVu1 and on to PosPhucVu1 at
				// 0.25 units per second, half the customer speed.
				if(rd==1||rd==2){
					if(checkmovephucvu==false){
						if(movingphucvu==false){
							MovingHuman(objphucvu);
						}
						if(movingphucvu==true){
							if(demmovephucvu==0){
								objphucvu.GetComponent<MeshRenderer>().sortingOrder=34;
								objphucvu.transform.position=Vector3.MoveTowards(objphucvu.transform.position,BeginPosPhucVu1.position,0.25f*Time.deltaTime);
								// The draw order drops from 34 to 28 once the first stop is
								// reached.
								if(objphucvu.transform.position==BeginPosPhucVu1.position){
									objphucvu.GetComponent<MeshRenderer>().sortingOrder=28;
									demmovephucvu=1;
								}
							}
							if(demmovephucvu==1){
								objphucvu.transform.position=Vector3.MoveTowards(objphucvu.transform.position,PosPhucVu1.position,0.25f*Time.deltaTime);
								// On arrival the customer animates again and the server's first
								// child is hidden. The dish switch below sees the server on
								// PosPhucVu1 in this same frame and sets checkmovephucvu, so
								// resetting demmovephucvu to 0 does not start a new walk.
								if(objphucvu.transform.position==PosPhucVu1.position){
									gm.GetComponent<SkeletonAnimation>().timeScale=1;
									objphucvu.transform.GetChild(0).gameObject.SetActive(false);
									demmovephucvu=0;
								}
							}
						}
					}
					// Runs on every frame in which checkmovephucvu is true and the server still
					// exists. Each time it starts waitlayer, the LoopMoving path tween over 25 s
					// and the 17-second wait.
					if(checkmovephucvu==true){
						StartCoroutine(waitlayer());
						objphucvu.transform.localRotation=Quaternion.Euler(0,200,0);
						iTween.MoveTo(objphucvu,iTween.Hash("path",LoopMoving,"time",25,"easetype","easeOutQuad"));
						StartCoroutine(wait());
					}
				}
				else if(rd==0||rd==3){
					if(checkmovephucvu==false){
						if(movingphucvu==false){
							MovingHuman(objphucvu);
						}
						if(movingphucvu==true){
							if(rd==0){
								objphucvu.transform.position=Vector3.MoveTowards(objphucvu.transform.position,PosRight[1].position,0.25f*Time.deltaTime);
							}
							if(rd==3){
								objphucvu.transform.position=Vector3.MoveTowards(objphucvu.transform.position,PosRight[0].position,0.25f*Time.deltaTime);
							}
							
						}
						// Standing on either PosRight point counts as arrival. The server turns,
						// draws at 60, the customer resumes animating, and the server's first
						// child is hidden.
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							objphucvu.transform.localRotation=Quaternion.Euler(0,200,0);
							objphucvu.GetComponent<MeshRenderer>().sortingOrder=60;
							gm.GetComponent<SkeletonAnimation>().timeScale=1;
							objphucvu.transform.GetChild(0).gameObject.SetActive(false);
						}
					}
					// Leaving from the outer seats uses the same LoopMoving path and 17-second
					// removal, without the waitlayer step.
					if(checkmovephucvu==true){
						objphucvu.GetComponent<MeshRenderer>().sortingOrder=40;
						iTween.MoveTo(objphucvu,iTween.Hash("path",LoopMoving,"time",25,"easetype","easeOutQuad"));
						StartCoroutine(wait());
					}
				}
				// Per dish: the held sprite and scale are set, then on arrival the dish
				// ThucPham[rddoan-1] is created under PosDoAn[rd]. Example: rddoan 2 with rd 1
				// creates ThucPham[1] under PosDoAn[1] on the frame the server lands on
				// PosPhucVu1.
				switch (rddoan) {
				case 1:
					// The server's first child shows what it carries. The dish sprite is swapped
					// in only once the matching MonAn save counter is at least 1; otherwise the
					// prefab's own sprite stays.
					if(ManagerSave.MonAn1>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[0];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(45,40,0);
					// checkinsdoan makes this run once per serving. Arrival is tested by exact
					// position, which works because MoveTowards lands exactly on its target.
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							// SpawmDoan runs 0.2 s later, after InsDoan has been assigned below,
							// and copies the dish for the companion.
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[0],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]);
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[0],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]);
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[0],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]);
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[0],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]);
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
					}
					break;
				case 2:
					if(ManagerSave.MonAn2>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[1];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(35,35,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[1],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]);
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[1],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]);
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[1],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]);
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[1],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]);
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
					}
					break;
				// Cases 3 to 7 repeat the same steps with index rddoan-1. Only the held-item scale
				// differs: 80 by 60 for dish 4, and 35 by 25 for dishes 3, 5, 6 and 7.
				case 3:
					if(ManagerSave.MonAn3>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[2];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(35,25,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[2],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]);
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[2],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[2],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]
								                            );
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[2],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
					}
					break;
				case 4:
					if(ManagerSave.MonAn4>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[3];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(80,60,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[3],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]
								                            );
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[3],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[3],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]
								                            );
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[3],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
							
						}
					}
					break;
				case 5:
					if(ManagerSave.MonAn5>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[4];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(35,25,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[4],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]
								                            );
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[4],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[4],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]
								                            );
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[4],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
							
						}
					}
					break;
				case 6:
					if(ManagerSave.MonAn6>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[5];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(35,25,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[5],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]
								                            );
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[5],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[5],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]
								                            );
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[5],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
							
						}
					}
					break;
				case 7:
					if(ManagerSave.MonAn7>=1){
						objphucvu.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite=ManagerObjectAll.manager.sprDoan[6];
					}
					objphucvu.transform.GetChild(0).localScale=new Vector3(35,25,0);
					if(checkinsdoan==false){
						if(objphucvu.transform.position==PosRight[1].position||objphucvu.transform.position==PosRight[0].position){
							Invoke("SpawmDoan",0.2f);
							if(rd==0){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[6],PosDoAn[0].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[0]
								                            );
								checkmovephucvu=true;
							}
							if(rd==3){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[6],PosDoAn[3].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[3]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
						else if(objphucvu.transform.position==PosPhucVu1.position){
							Invoke("SpawmDoan",0.2f);
							if(rd==1){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[6],PosDoAn[1].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[1]
								                            );
								checkmovephucvu=true;
							}
							if(rd==2){
								InsDoan=Instantiate(ManagerObjectAll.manager.ThucPham[6],PosDoAn[2].position,Quaternion.identity);
								InsDoan.transform.SetParent(PosDoAn[2]
								                            );
								checkmovephucvu=true;
							}
							checkinsdoan=true;
						}
					}
					break;
				}
			}
		}
		// Spawn-and-walk block. It runs every frame until the customer is seated and isCheck
		// becomes true.
		if(isCheck==false){
			if(checkspawm==false){
				// Schedules RandomHuman on each frame until RandomHuman has run and set
				// checkspawm.
				Invoke("RandomHuman",0);
			}
			if(gm!=null){
				// Left entry for rd 0 and 1: left[1], then poschung and poschung1, then the table
				// leg, then the seat, all at 0.5 units per second. A stretch of 2 units takes
				// about 4 seconds.
				if(rd<2){
					// Stage 0 ends when gm lands on left[1]. MoveTowards returns the target itself
					// once it is within one step, so the equality test does succeed.
					if(coutmove==0){
						gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.left[1].transform.position,0.5f*Time.deltaTime);
						if(gm.transform.position==ManagerObjectAll.manager.left[1].position){
							coutmove=1;
						}
					}
					// Stage 1 passes poschung and then poschung1. Reaching poschung1 starts the
					// table leg.
					if(coutmove==1){
						if(checkposchung==0){
							gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.poschung.position,0.5f*Time.deltaTime);
							if(gm.transform.position==ManagerObjectAll.manager.poschung.position){
								checkposchung=1;
								// Draw order drops from the spawn value 150 to 40 at poschung.
								gm.GetComponent<MeshRenderer>().sortingOrder=40;
							}
						}
						if(checkposchung==1){
							gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.poschung1.position,0.5f*Time.deltaTime);
							if(gm.transform.position==ManagerObjectAll.manager.poschung1.position){
								coutmove=2;
								checkposchung=0;
								// changeRotation turns the customer only for tables on PosTable 15
								// to 17.
								changeRotation();
							}
						}
					}
					// The table leg. MovingHuman sets coutmove to 3 when gm reaches this table's
					// PosMoveTable point.
					if(coutmove==2){
						if(checkcoutmove==false){
							MovingHuman(gm);
						}
					}
					// Seat approach: rd 0 goes via PosRight[1] to PosHuman[0], and rd 1 via
					// PosLeft[1] to PosHuman[1].
					if(coutmove==3){
						if(rd==0){
							if(xacdinhvitri==0){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosRight[1].position,0.5f*Time.deltaTime);
								if(gm.transform.position==PosRight[1].position){
									xacdinhvitri=1;
									gm.transform.localRotation=Quaternion.Euler(0,200,0);
									gm.GetComponent<MeshRenderer>().sortingOrder=30;
								}
							}
							if(xacdinhvitri==1){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosHuman[0].transform.position,0.5f*Time.deltaTime);
							}
							// Arrival on the seat. The animation is chosen by tag; only "cogai"
							// and "bagia" are handled on these seats, and any other tag keeps its
							// current animation.
							if(gm.transform.position==PosHuman[0].transform.position){
								switch (gm.tag) {
								case "cogai":
									gm.GetComponent<SkeletonAnimation>().AnimationName="an";
									// Freezes only on the first arrival frame; see checktimescale.
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									gm.GetComponent<MeshRenderer>().sortingOrder=30;
									break;
								case "bagia":
									gm.GetComponent<SkeletonAnimation>().AnimationName="truoc";
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									gm.GetComponent<MeshRenderer>().sortingOrder=30;
									break;
								}
								// Setting isCheck ends this block from the next frame. The
								// customer is parented to the seat, because the final block of
								// Update and waitcheck recognise a seated customer by its parent.
								checktimescale=true;
								isCheck=true;
								gm.transform.SetParent(PosHuman[0]);
								gm.transform.localRotation=Quaternion.Euler(0,0,0);
							}
						}
						// rd 1 draws at 25 while walking to PosLeft[1] and at 29 after turning
						// there, before the seat sets 30.
						if(rd==1){
							if(xacdinhvitri==0){
								gm.GetComponent<MeshRenderer>().sortingOrder=25;
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosLeft[1].position,0.5f*Time.deltaTime);
								if(gm.transform.position==PosLeft[1].position){
									xacdinhvitri=1;
									gm.transform.localRotation=Quaternion.Euler(0,200,0);
									gm.GetComponent<MeshRenderer>().sortingOrder=29;
								}
							}
							if(xacdinhvitri==1){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosHuman[1].transform.position,0.5f*Time.deltaTime);
							}
							if(gm.transform.position==PosHuman[1].transform.position){
								switch (gm.tag) {
								case "cogai":
									gm.GetComponent<SkeletonAnimation>().AnimationName="an";
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									gm.GetComponent<MeshRenderer>().sortingOrder=30;
									break;
								case "bagia":
									gm.GetComponent<SkeletonAnimation>().AnimationName="truoc";
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									gm.GetComponent<MeshRenderer>().sortingOrder=30;
									break;
								}
								checktimescale=true;
								isCheck=true;
								gm.transform.SetParent(PosHuman[1]);
								gm.transform.localRotation=Quaternion.Euler(0,0,0);
							}
						}
					}
				}
				// Right entry for rd 2 and 3. The stages are the same, via right[1], and the
				// customer turns to y 0 on reaching it.
				if(rd>=2){
					if(coutmove==0){
						gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.right[1].transform.position,0.5f*Time.deltaTime);
						if(gm.transform.position==ManagerObjectAll.manager.right[1].position){
							coutmove=1;
							gm.transform.localRotation=Quaternion.Euler(0,0,0);
						}
					}
					if(coutmove==1){
						if(checkposchung==0){
							gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.poschung.position,0.5f*Time.deltaTime);
							if(gm.transform.position==ManagerObjectAll.manager.poschung.position){
								checkposchung=1;
								gm.GetComponent<MeshRenderer>().sortingOrder=40;
							}
						}
						if(checkposchung==1){
							gm.transform.position=Vector3.MoveTowards(gm.transform.position,ManagerObjectAll.manager.poschung1.position,0.5f*Time.deltaTime);
							if(gm.transform.position==ManagerObjectAll.manager.poschung1.position){
								coutmove=2;
								checkposchung=0;
								changeRotation();
							}
						}
					}
					// Unlike the left path, this call has no checkcoutmove guard.
					if(coutmove==2){
						MovingHuman(gm);
					}
					if(coutmove==3){
						// rd 2 goes via PosLeft[0] to PosHuman[2]. These right-side seats handle
						// the tags "thanhnien" and "onggia" and draw them at 34.
						if(rd==2){
							if(xacdinhvitri==0){
								gm.GetComponent<MeshRenderer>().sortingOrder=25;
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosLeft[0].transform.position,0.5f*Time.deltaTime);
								if(gm.transform.position==PosLeft[0].transform.position){
									xacdinhvitri=1;
									gm.transform.localRotation=Quaternion.Euler(0,200,0);

								}
							}
							if(xacdinhvitri==1){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosHuman[2].transform.position,0.5f*Time.deltaTime);
							}
							if(gm.transform.position==PosHuman[2].transform.position){
								switch (gm.tag) {
								case "thanhnien":
									gm.GetComponent<SkeletonAnimation>().AnimationName="matsau";
									gm.GetComponent<MeshRenderer>().sortingOrder=34;
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									break;
								case "onggia":
									gm.GetComponent<SkeletonAnimation>().AnimationName="ngoiquaylung";
									gm.GetComponent<MeshRenderer>().sortingOrder=34;
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									break;
								}
								checktimescale=true;
								isCheck=true;
								gm.transform.SetParent(PosHuman[2]);
								gm.transform.localRotation=Quaternion.Euler(0,0,0);
								
							}
						}
						// rd 3 goes via PosRight[0], where it draws at 32, to PosHuman[3].
						if(rd==3){
							if(xacdinhvitri==0){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosRight[0].position,0.5f*Time.deltaTime);
								if(gm.transform.position==PosRight[0].position){
									xacdinhvitri=1;
									gm.transform.localRotation=Quaternion.Euler(0,200,0);
									gm.GetComponent<MeshRenderer>().sortingOrder=32;
								}
							}
							if(xacdinhvitri==1){
								gm.transform.position=Vector3.MoveTowards(gm.transform.position,PosHuman[3].transform.position,0.5f*Time.deltaTime);
							}
							if(gm.transform.position==PosHuman[3].transform.position){
								switch (gm.tag) {
								case "thanhnien":
									gm.GetComponent<SkeletonAnimation>().AnimationName="matsau";
									gm.GetComponent<MeshRenderer>().sortingOrder=34;
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									break;
								case "onggia":
									gm.GetComponent<SkeletonAnimation>().AnimationName="ngoiquaylung";
									gm.GetComponent<MeshRenderer>().sortingOrder=34;
									if(checktimescale==false){
										gm.GetComponent<SkeletonAnimation>().timeScale=0;
									}
									break;
								}
								checktimescale=true;
								isCheck=true;
								gm.transform.SetParent(PosHuman[3]);
								gm.transform.localRotation=Quaternion.Euler(0,0,0);
								
							}
						}
					}
				}
				
			}
		}
		// Shows the table's buttons once all of these hold: the customer, and the companion if
		// there is one, are parented to PosHuman seats; no dish exists; the coin button is
		// zero-scaled; and checkshowbutton is false. It then calls ShowBtn on the MovingBanAn of
		// the table's child at index 4, and does so on every frame these conditions hold.
		if(gm!=null){
			if(gmnow!=null){
				if(PosHuman[0].transform==gm.transform.parent||PosHuman[1].transform==gm.transform.parent||PosHuman[2].transform==gm.transform.parent||PosHuman[3].transform==gm.transform.parent){
					if(PosHuman[0].transform==gmnow.transform.parent||PosHuman[1].transform==gmnow.transform.parent||PosHuman[2].transform==gmnow.transform.parent||PosHuman[3].transform==gmnow.transform.parent){
						// coutmove is reset here, so a later walk would start again from stage 0.
						coutmove=0;
						if(checkshowbutton==false){
							if(InsDoan==null){
								if(btnShowcoin.transform.localScale==new Vector3(0,0,0)){
									this.gameObject.transform.GetChild(4).gameObject.GetComponent<MovingBanAn>().ShowBtn();
								}
							}
						}
					}
				}
			}
			else if(PosHuman[0].transform==gm.transform.parent||PosHuman[1].transform==gm.transform.parent||PosHuman[2].transform==gm.transform.parent||PosHuman[3].transform==gm.transform.parent){
				coutmove=0;
				if(checkshowbutton==false){
					if(InsDoan==null){
						if(btnShowcoin.transform.localScale==new Vector3(0,0,0)){
							this.gameObject.transform.GetChild(4).gameObject.GetComponent<MovingBanAn>().ShowBtn();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// After one second, a gm parented to a seat sets checkshowbutton, and a gm not standing on any
	/// seat position clears it. Both tests read gm, so gm must exist by then.
	/// </summary>
	IEnumerator waitcheck(){
		yield return new WaitForSeconds(1);
		if(PosHuman[0].transform==gm.transform.parent||PosHuman[1].transform==gm.transform.parent||PosHuman[2].transform==gm.transform.parent||PosHuman[3].transform==gm.transform.parent){
			checkshowbutton=true;
		}
		if(gm.transform.position!=PosHuman[0].transform.position&&gm.transform.position!=PosHuman[1].transform.position&&gm.transform.position!=PosHuman[2].transform.position&&gm.transform.position!=PosHuman[3].transform.position){
			checkshowbutton=false;
		}
	}
	/// <summary>
	/// Moves gm1 (the customer or the server) one step along this table's entry leg and rebuilds
	/// LoopMoving and LoopMoving1 for the same table. The table is found by exact equality with
	/// PosTable[0] to [17]. For slot i, rd 1 and 2 end at PosMoveTable[i + 5], and rd 0 and 3 end
	/// at PosMoveTable[i]. Example: a table on PosTable[3] with rd 2 walks to PosBegin2, then
	/// PosMoveTable[8]. On arrival, gm sets coutmove to 3 and the server sets movingphucvu.
	/// </summary>
	public void MovingHuman(GameObject gm1){
		if(gm1!=null){
			// Tables 0 to 4 enter through PosBegin2 for rd 1 and 2, and through Posbegin3 for rd 0
			// and 3.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[0].position){
				if(rd==1||rd==2){
					// Built on every call, before any move, so LoopMoving matches this table and
					// rd by the time the server leaves.
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[5],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[5],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					// Second leg. Reaching PosMoveTable resets demmovehuman, so the next walker
					// (the customer first, then the server) starts from the first leg.
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[5].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[5].position){
							if(gm1!=null){
								demmovehuman=0;
								// gm is compared first, so gm must be non-null here. objphucvu is
								// read only when gm1 is not gm.
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[0],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[0],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.Posbegin3.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.Posbegin3.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[0].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[0].position){
							if(gm1!=null){
								// On rd 0 and 3 the walker also turns to y 200 on arrival. The rd
								// 1 and 2 branches of tables 0 to 14 leave its rotation unchanged.
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
			}
			// Table 1 follows the same routes with PosMoveTable[6] for rd 1 and 2 and
			// PosMoveTable[1] for rd 0 and 3.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[1].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[6],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[6],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[6].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[6].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[1],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[1],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.Posbegin3.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.Posbegin3.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[1].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[1].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[2].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[7],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[7],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[7].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[7].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[2],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[2],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.Posbegin3.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.Posbegin3.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[2].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[2].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[3].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[8],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[8],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[8].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[8].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[3],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[3],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.Posbegin3.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.Posbegin3.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[3].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[3].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			// Table 4 uses the same routes as tables 0 to 3, ending at PosMoveTable[9] or [4]. For
			// rd 0 and 3, however, LoopMoving is rebuilt only during the second leg.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[4].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[9],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[9],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[9].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[9].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.Posbegin3.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.Posbegin3.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[4],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.PosPhucVu};
						LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[4],MangerPosTable.mang.Posbegin3,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[4].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[4].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			// Tables 5 to 9 enter through PosBegin1 for rd 1 and 2, and through PosBegin2 for rd 0
			// and 3.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[5].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[10],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[10],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[10].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[10].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[5],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[5],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[5].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[5].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[6].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[11],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[11],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[11].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[11].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[6],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[6],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[6].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[6].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[7].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[12],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[12],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[12].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[12].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[7],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[7],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[7].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[7].position){
							if(gm1!=null){demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[8].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[13],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[13],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[13].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[13].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[8],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[8],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[8].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[8].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[9].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[14],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[14],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[14].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[14].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[9],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[9],MangerPosTable.mang.PosBegin2,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin2.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin2.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[9].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[9].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			// Tables 10 to 14 enter through PosBegin for rd 1 and 2, and through PosBegin1 for rd
			// 0 and 3.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[10].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[15],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[15],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[15].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[15].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[10],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[10],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[10].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[10].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[11].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[16],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[16],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[16].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[16].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[11],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[11],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[11].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[11].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[12].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[17],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[17],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[17].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[17].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[12],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[12],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[12].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[12].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[13].position){
				if(rd==1||rd==2){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[18],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[18],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[18].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[18].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[13],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[13],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[13].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[13].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[14].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[19],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[19],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[19].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[19].position){
							if(gm1!=null){
								demmovehuman=0;
								if(gm1.gameObject==gm.gameObject){
									coutmove=3;
								}
								else if(gm1.gameObject==objphucvu.gameObject){
									movingphucvu=true;
								}
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[14],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[14],MangerPosTable.mang.PosBegin1,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin1.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin1.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[14].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[14].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
							gm1.transform.localRotation=Quaternion.Euler(0,200,0);
						}
					}
				}
			}
			// Tables 15 to 17 on rd 1 and 2 walk PosBegin, PosBegin4 and PosBegin5 before reaching
			// PosMoveTable[20] to [22]. Their LoopMoving therefore has five points and LoopMoving1
			// eight. On rd 0 and 3 they enter through PosBegin only.
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[15].position){
				if(rd==1||rd==2){
					LoopMoving1=new Transform[8]{MangerPosTable.mang.PosMoveTable[20],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[5]{MangerPosTable.mang.PosMoveTable[20],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						// numberbegin steps through 0, 1 and 2. The walker faces y 200 between
						// PosBegin4 and PosBegin5, and turns back to y 0 on reaching PosBegin5,
						// which also moves demmovehuman to 1.
						if(numberbegin==0){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
								numberbegin=1;
							}
						}
						if(numberbegin==1){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin4.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin4.position){
								numberbegin=2;
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
						if(numberbegin==2){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin5.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin5.position){
								demmovehuman=1;
								gm1.transform.localRotation=Quaternion.Euler(0,0,0);
							}
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[20].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[20].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
								// Only the customer's arrival resets numberbegin, so the server,
								// who walks later, starts the three steps from 0.
								numberbegin=0;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[15],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[15],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[15].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[15].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
							gm1.transform.localRotation=Quaternion.Euler(0,200,0);
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[16].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[5]{MangerPosTable.mang.PosMoveTable[21],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[8]{MangerPosTable.mang.PosMoveTable[21],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						if(numberbegin==0){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
								numberbegin=1;
							}
						}
						if(numberbegin==1){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin4.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin4.position){
								numberbegin=2;
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
						if(numberbegin==2){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin5.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin5.position){
								demmovehuman=1;
								gm1.transform.localRotation=Quaternion.Euler(0,0,0);
							}
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[21].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[21].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
								numberbegin=0;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[16],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[16],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[16].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[16].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
							gm1.transform.localRotation=Quaternion.Euler(0,200,0);
						}
					}
				}
			}
			if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[17].position){
				if(rd==1||rd==2){
					LoopMoving=new Transform[5]{MangerPosTable.mang.PosMoveTable[22],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					LoopMoving1=new Transform[8]{MangerPosTable.mang.PosMoveTable[22],MangerPosTable.mang.PosBegin5,MangerPosTable.mang.PosBegin4,MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					if(demmovehuman==0){
						if(numberbegin==0){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
								numberbegin=1;
							}
						}
						if(numberbegin==1){
							
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin4.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin4.position){
								numberbegin=2;
								gm1.transform.localRotation=Quaternion.Euler(0,200,0);
							}
						}
						if(numberbegin==2){
							gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin5.position,0.5f*Time.deltaTime);
							if(gm1.transform.position==MangerPosTable.mang.PosBegin5.position){
								demmovehuman=1;
								gm1.transform.localRotation=Quaternion.Euler(0,0,0);
							}
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[22].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[22].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
								numberbegin=0;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
						}
					}
				}
				if(rd==0||rd==3){
					LoopMoving1=new Transform[6]{MangerPosTable.mang.PosMoveTable[17],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.poschung1,ManagerObjectAll.manager.poschung,ManagerObjectAll.manager.left[1],ManagerObjectAll.manager.left[0]};
					LoopMoving=new Transform[3]{MangerPosTable.mang.PosMoveTable[17],MangerPosTable.mang.PosBegin,ManagerObjectAll.manager.PosPhucVu};
					if(demmovehuman==0){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosBegin.position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosBegin.position){
							demmovehuman=1;
						}
					}
					if(demmovehuman==1){
						gm1.transform.position=Vector3.MoveTowards(gm1.transform.position,MangerPosTable.mang.PosMoveTable[17].position,0.5f*Time.deltaTime);
						if(gm1.transform.position==MangerPosTable.mang.PosMoveTable[17].position){
							demmovehuman=0;
							if(gm1.gameObject==gm.gameObject){
								coutmove=3;
							}
							else if(gm1.gameObject==objphucvu.gameObject){
								movingphucvu=true;
							}
							gm1.transform.localRotation=Quaternion.Euler(0,200,0);
						}
					}
				}
			}
		}
		
	}
	/// <summary>
	/// Rolls a new order: server prefab, dish, seat and customer, then the companion's seat. It
	/// must run before the walk, because Update's movement reads gm and rd.
	/// </summary>
	void RandomHuman(){
		rdgoimon=Random.Range(0,2);
		// The dish range grows with isChef. Because Random.Range excludes its upper bound, 1 gives
		// dish 1, 2 gives 1 to 2, 3 gives 1 to 3, 4 gives 1 to 5, and 5 gives 1 to 7. Any other
		// value leaves rddoan unchanged.
		switch (ManagerObjectAll.manager.isChef) {
		case 1:
			rddoan=1;
			break;
		case 2:
			rddoan=Random.Range(1,3);
			break;
		case 3:
			rddoan=Random.Range(1,4);
			break;
		case 4:
			rddoan=Random.Range(1,6);
			break;
		case 5:
			rddoan=Random.Range(1,8);
			break;
		}
		// rd picks one of the four seats, 0 to 3.
		rd=Random.Range(0,4);
		// Left seats spawn one of Khachhang[0..3] at left1[rd]. Right seats spawn one of
		// Khachhang[4..6] at right1[rd], turned to y -160. Since rd is 2 or 3 there, right1 needs
		// at least four entries.
		if(rd<2){
			int rhuman=Random.Range(0,4);
			gm=Instantiate(ManagerObjectAll.manager.Khachhang[rhuman],ManagerObjectAll.manager.left1[rd].position,Quaternion.identity);
			// Draw order 150 at spawn; the walk lowers it at poschung.
			gm.GetComponent<MeshRenderer>().sortingOrder=150;
			// From level 10, a companion drawn from any of Khachhang[0..6] appears at left[1] or
			// right[1], the point where gm's first walking stage ends.
			if(ManagerSave.Level>=10){
				gmnow=Instantiate(ManagerObjectAll.manager.Khachhang[Random.Range(0,7)],ManagerObjectAll.manager.left[1].position,Quaternion.identity);
				gmnow.GetComponent<MeshRenderer>().sortingOrder=150;
			}
		}
		else{
			int rhuman=Random.Range(4,7);
			gm=Instantiate(ManagerObjectAll.manager.Khachhang[rhuman],ManagerObjectAll.manager.right1[rd].position,Quaternion.identity);
			gm.GetComponent<MeshRenderer>().sortingOrder=150;
			gm.transform.localRotation=Quaternion.Euler(0,-160,0);
			if(ManagerSave.Level>=10){
				gmnow=Instantiate(ManagerObjectAll.manager.Khachhang[Random.Range(0,7)],ManagerObjectAll.manager.right[1].position,Quaternion.identity);
				gmnow.GetComponent<MeshRenderer>().sortingOrder=150;
				gmnow.transform.localRotation=Quaternion.Euler(0,-160,0);
			}
		}
		// PosTargetGmNow depends on rd and gmnow, so it is chosen after both are set.
		KiemTraPosGmNow();
		checkspawm=true;
	}
	/// <summary>
	/// Picks the companion's seat from the main seat rd and the companion's tag, so the two never
	/// share one. "bagia" and "cogai" get seat 0 or 1; all other tags get seat 2 or 3. Example: rd
	/// 2 with a companion tagged "onggia" gives seat 3, and with "cogai" gives 0 or 1. Without a
	/// companion it does nothing and keeps the previous value.
	/// </summary>
	public void KiemTraPosGmNow(){
		if(gmnow!=null){
			switch (rd) {
			case 0:
				if(gmnow.tag=="bagia"||gmnow.tag=="cogai"){
					PosTargetGmNow=1;
				}
				else{
					PosTargetGmNow=Random.Range(2,4);
				}
				break;
				
			case 1:
				if(gmnow.tag=="bagia"||gmnow.tag=="cogai"){
					PosTargetGmNow=0;
				}
				else{
					PosTargetGmNow=Random.Range(2,4);
				}
				break;
			case 2:
				if(gmnow.tag=="bagia"||gmnow.tag=="cogai"){
					PosTargetGmNow=Random.Range(0,2);
				}
				else{
					PosTargetGmNow=3;
				}
				break;
			case 3:
				if(gmnow.tag=="bagia"||gmnow.tag=="cogai"){
					PosTargetGmNow=Random.Range(0,2);
				}
				else{
					PosTargetGmNow=2;
				}
				break;
			}
		}
		
	}
	/// <summary>
	/// From level 10 only, copies the placed dish InsDoan onto the companion's seat
	/// PosDoAn[PosTargetGmNow]. It is reached through Invoke 0.2 s after InsDoan is assigned, and
	/// does nothing if InsDoan is gone by then.
	/// </summary>
	public void SpawmDoan(){
		if(InsDoan!=null){
			if(ManagerSave.Level>=10){
				switch (PosTargetGmNow) {
				case 0:
					InsDoan1=Instantiate(InsDoan,PosDoAn[0].position,Quaternion.identity);
					InsDoan1.transform.SetParent(PosDoAn[0].transform);
					// SetParent keeps the world position and adjusts the local scale. InsDoan's
					// local scale is therefore written back so the copy matches it under its new
					// holder, and the sprite is copied as well.
					InsDoan1.transform.localScale=new Vector3(InsDoan.transform.localScale.x,InsDoan.transform.localScale.y,InsDoan.transform.localScale.z);
					InsDoan1.GetComponent<SpriteRenderer>().sprite=InsDoan.GetComponent<SpriteRenderer>().sprite;
					break;
				case 1:
					InsDoan1=Instantiate(InsDoan,PosDoAn[1].position,Quaternion.identity);
					InsDoan1.transform.SetParent(PosDoAn[1].transform);
					InsDoan1.transform.localScale=new Vector3(InsDoan.transform.localScale.x,InsDoan.transform.localScale.y,InsDoan.transform.localScale.z);
					InsDoan1.GetComponent<SpriteRenderer>().sprite=InsDoan.GetComponent<SpriteRenderer>().sprite;
					break;
				case 2:
					InsDoan1=Instantiate(InsDoan,PosDoAn[2].position,Quaternion.identity);
					InsDoan1.transform.SetParent(PosDoAn[2].transform);
					InsDoan1.transform.localScale=new Vector3(InsDoan.transform.localScale.x,InsDoan.transform.localScale.y,InsDoan.transform.localScale.z);
					InsDoan1.GetComponent<SpriteRenderer>().sprite=InsDoan.GetComponent<SpriteRenderer>().sprite;
					break;
				case 3:
					InsDoan1=Instantiate(InsDoan,PosDoAn[3].position,Quaternion.identity);
					InsDoan1.transform.SetParent(PosDoAn[3].transform);
					InsDoan1.transform.localScale=new Vector3(InsDoan.transform.localScale.x,InsDoan.transform.localScale.y,InsDoan.transform.localScale.z);
					InsDoan1.GetComponent<SpriteRenderer>().sprite=InsDoan.GetComponent<SpriteRenderer>().sprite;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Waits out the 1.7-second flight, removes the two flying objects, and gives the UI coin and
	/// experience counters a one-second punch-scale of 0.3.
	/// </summary>
	IEnumerator effeceCoin(){
		yield return new WaitForSeconds(1.7f);
		Destroy(Tcoin);
		Destroy(Texp);
		iTween.PunchScale(ManagerObjectAll.manager.UICoin, iTween.Hash("amount",new Vector3(0.3f,0.3f,0),"time",1f,"easetype","linear"));
		iTween.PunchScale(ManagerObjectAll.manager.UIExp, iTween.Hash("amount",new Vector3(0.3f,0.3f,0),"time",1f,"easetype","linear"));
	}
	/// <summary>
	/// Help timeline: the panel stays 2 s, then shrinks over 1 s. 2.1 s after the shrink starts,
	/// the help button returns and grows over 2 s, and checkshowbutton is cleared so the final
	/// block of Update may show buttons again.
	/// </summary>
	IEnumerator hideHelp(){
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(btnshowHelp, iTween.Hash("scale",new Vector3(0,0,0),"time",1f,"easetype","linear"));
		yield return new WaitForSeconds(2.1f);
		btnHelp.SetActive(true);
		checkshowbutton=false;
		iTween.ScaleTo(btnHelp, iTween.Hash("scale",new Vector3(0.1f,0.1f,0),"time",2f,"easetype","linear"));
	}
	/// <summary>
	/// Called when the customer reaches poschung1. For tables on PosTable 15, 16 or 17, it turns gm
	/// to y 200, and ahihi turns it back two seconds later.
	/// </summary>
	public void changeRotation(){
		if(this.gameObject.transform.position==MangerPosTable.mang.PosTable[17].position||this.gameObject.transform.position==MangerPosTable.mang.PosTable[16].position||this.gameObject.transform.position==MangerPosTable.mang.PosTable[15].position){
			gm.transform.localRotation=Quaternion.Euler(0,200,0);
			StartCoroutine(ahihi());
		}
	}
	/// <summary>
	/// Turns gm back to y 0 after two seconds, so gm must still exist by then.
	/// </summary>
	IEnumerator ahihi(){
		yield return new WaitForSeconds(2);
		gm.transform.localRotation=Quaternion.Euler(0,0,0);
	}
	
}
