/*
 * Builds a fixed isometric map once at scene start by instantiating wall and floor prefabs at set
 * diagonal offsets from marker objects in the scene. Two walls are laid out. One starts at
 * TuongTrangY, climbs up-right for eight pieces and then turns down-right for nine more. The other
 * starts at TuongDoX, goes down-right for eight and turns up-right for nine. Each wall piece gets
 * a SpriteRenderer sorting order so overlapping sprites stack front to back, and 60 floor tiles
 * are then placed in a diagonal grid from Nennhabegin.
 */
using UnityEngine;

public class ManagerPosMap : MonoBehaviour {
	public GameObject TuongTrangY;
	public GameObject TuongTrangX;
	public GameObject TuongDoY;
	public GameObject TuongDoX;
	private float tyt1;
	private float tyt2;
	private float txt3;
	private float txt4;
	private float tyd5;
	private float tyd6;
	private float txd7;
	private float txd8;
	private Vector3 vec3;
	private GameObject game;
	public GameObject insTuongTrangY;
	public GameObject insTuongTrangX;
	public GameObject insTuongDoY;
	public GameObject insTuongDoX;

	public GameObject insTuongTrangY_CS;
	public GameObject insTuongTrangX_CS;
	public GameObject insTuongDoY_CS;
	public GameObject insTuongDoX_CS;
	private float tyt11;
	private float tyt21;
	private float txd71;
	private float txd81;


	public GameObject Nennhabegin;
	public GameObject insnennha;
	private GameObject obj;
	private Vector3 vector3;
	private float a;
	private float b;
	private float c;
	private float d;
	private float e;
	private float f;


	public GameObject NennhabeginMini;
	public GameObject insnennhaMini;
	private GameObject objMini;
	private Vector3 vector3Mini;
	private float aMini;
	private float bMini;
	private float cMini;
	private float dMini;
	private float eMini;
	private float fMini;


	void Start () {
		// The marker positions seed running cursors, and each piece is placed one fixed step past
		// the previous one, so moving a marker in the scene shifts its whole run.
		tyt1 = TuongTrangY.transform.position.x;  
		tyt2 = TuongTrangY.transform.position.y;
		txd7 = TuongDoX.transform.position.x;  
		txd8 = TuongDoX.transform.position.y;
		
		// Each piece steps (+0.786, +0.595): with the marker at (0, 0), piece 0 lands at (0.786,
		// 0.595) and piece 7 at (6.288, 4.76). Pieces 4 and 5 use the _CS prefab.
		for(int i = 0; i < 8; i++){
			tyt1 += 0.786f;
			tyt2 += 0.595f;

			vec3 = new Vector3(tyt1,tyt2,0);
			if(i == 4 || i == 5 || i == 9)
			{
				game = Instantiate(insTuongTrangY_CS, vec3, Quaternion.identity );
			}else{
				game = Instantiate(insTuongTrangY, vec3, Quaternion.identity );
			}
			// i stays below 8 here, so the orders run from 15 for the first piece down to 8 for
			// the last; in Unity a higher sortingOrder draws in front.
			if(i < 8){
				game.GetComponent<SpriteRenderer>().sortingOrder = 15 - i;
			}else{
				game.GetComponent<SpriteRenderer>().sortingOrder = 14 - i;
			}
			// The last climbing piece is where the wall turns: a corner piece sits (0.774, 0.054)
			// past it at order 7, then eight more follow down-right.
			if(i == 7){
				txt3 = game.transform.position.x;
				txt4 = game.transform.position.y;
				txt3 += 0.774f;
				txt4 += 0.054f;
				vec3 = new Vector3(txt3,txt4,0);
				
				game = Instantiate(insTuongTrangX, vec3, Quaternion.identity );
				if( i == 7){
					game.GetComponent<SpriteRenderer>().sortingOrder = 7;
				}else{
					game.GetComponent<SpriteRenderer>().sortingOrder = 2;
				}
				for(int j = 0; j < 8; j++){
					txt3 += 0.787f;
					txt4 += -0.593f;
					vec3 = new Vector3(txt3,txt4,0);
					// Steps 0, 2, 4 and 6 use the _CS prefab, and the orders rise from 8 to 15 as
					// the run descends.
					if(j == 0 || j == 6 || j == 4 || j == 2)
					{
						game = Instantiate(insTuongTrangX_CS, vec3, Quaternion.identity );
					}else{
						game = Instantiate(insTuongTrangX, vec3, Quaternion.identity );
					}
					if(i < 8){
						game.GetComponent<SpriteRenderer>().sortingOrder = 8+ j;
					}else{
						game.GetComponent<SpriteRenderer>().sortingOrder = 3 + j;
					}
				}
			}

		}
		// The second wall is eight red pieces stepping (0.787, -0.593) from TuongDoX, with orders
		// 3 to 10, and it turns at the eighth piece.
		for(int j = 0; j < 8; j++){
			txd7 += 0.787f;
			txd8 += -0.593f;
			vec3 = new Vector3(txd7,txd8,0);
			if(j > 8)
			{
				game = Instantiate(insTuongDoX, vec3, Quaternion.identity );
			}else{
				game = Instantiate(insTuongDoX, vec3, Quaternion.identity );
			}
			if(j < 8){
				game.GetComponent<SpriteRenderer>().sortingOrder = 3 + j;
			}else{
				game.GetComponent<SpriteRenderer>().sortingOrder = 17 + j;
			}
			if(j == 7){
				// The corner piece goes (0.783, 0.052) past the eighth piece and is drawn at order
				// 24.
				tyd5 = game.transform.position.x;
				tyd6 = game.transform.position.y;
				tyd5 += 0.783f;
				tyd6 += 0.052f;
				vec3 = new Vector3(tyd5,tyd6,0);
				if(j == 7){
				game = Instantiate(insTuongDoY, vec3, Quaternion.identity );
					game.GetComponent<SpriteRenderer>().sortingOrder = 24;
				} else {
					game = Instantiate(insTuongDoY, vec3, Quaternion.identity );
					game.GetComponent<SpriteRenderer>().sortingOrder = 30;
				}

				// Subtracting -0.593 raises y, so this leg climbs up-right; steps 0, 3, 5 and 7
				// use the _CS prefab, and the orders fall from 23 to 16.
				for(int p = 0; p < 8; p ++){
					tyd5 += 0.787f;
					tyd6 -= -0.593f;
					vec3 = new Vector3(tyd5,tyd6,0);
					if(j == 7){
						if(p == 9 || p == 3 || p == 5 || p == 7 || p == 0)
						{
							game = Instantiate(insTuongDoY_CS, vec3, Quaternion.identity );
						}else{
							game = Instantiate(insTuongDoY, vec3, Quaternion.identity );
						}
						game.GetComponent<SpriteRenderer>().sortingOrder = 23- p ;
					} else {
						if(p == 9 || p == 3)
						{
							game = Instantiate(insTuongDoY_CS, vec3, Quaternion.identity );
						}else{
							game = Instantiate(insTuongDoY, vec3, Quaternion.identity );
						}
						game.GetComponent<SpriteRenderer>().sortingOrder = 29 - p;
					}
				}
			}
		}
		// a and b walk the start of each floor row, while e and f walk a separate short row from
		// the origin itself.
		a = Nennhabegin.transform.position.x;
		b = Nennhabegin.transform.position.y;
		e = Nennhabegin.transform.position.x;
		f = Nennhabegin.transform.position.y;
		// Seven row starts step (+0.855, -0.645), and from each start seven more tiles step
		// (-0.86, -0.655), giving 7 × 8 = 56 tiles.
		for(int i = 0; i < 7; i++){
			a -= -0.855f;
			b -= 0.645f;
			vector3 = new Vector3(a,b,0);
			obj = Instantiate(insnennha, vector3, Quaternion.identity );
			c = obj.transform.position.x;
			d = obj.transform.position.y;
			for(int j = 0; j < 7; j++){
				c -= 0.86f;

				d -= 0.655f;

				vector3 = new Vector3(c,d,0);
				Instantiate(insnennha, vector3, Quaternion.identity );
			}
		}

		// Four extra tiles step (-0.86, -0.655) from Nennhabegin itself, bringing the floor to 60
		// tiles.
		for(int j = 0; j < 4; j++){
			e -= 0.86f;
			f -= 0.655f;
			vector3 = new Vector3(e,f,0);
			Instantiate(insnennha, vector3, Quaternion.identity );
		}
	}
	
}
