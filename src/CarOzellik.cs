/*
 * Turns a car's sideways slide into drift points, shows smoke and a live score, and in career mode
 * ranks the player against three simulated opponents. Each frame Update picks one path by
 * gameController.careerLevel: career calls DriftHesapla, which has three speed bands, while free
 * mode scores inline with one band. Points build up in driftScore and move into the banked total
 * me when the car touches a "Road" collider, reaches a "Puan" or "finish" trigger, or, in free
 * mode, when the completion menu is open. Checkpoints and the finish add random points to the
 * opponents and call SiralamaHesaplama to redraw the four-row table. Awake must find the UI
 * objects before Start and the trigger handlers use them.
 */
using UnityEngine;

using UnityEngine.UI;
public class CarOzellik : MonoBehaviour {


	/// <summary>
	/// Start resets finish and gameOver; Finish and FinishMenu set finish, GameOver sets gameOver,
	/// and Finish decides winGame.
	/// </summary>
	public bool finish;
	public bool gameOver;
	public bool winGame;
	private Color meColor;
	private Color farkliColor;
	/// <summary>
	/// Points from the current slide that are not banked yet; the triggers, collisions and
	/// free-mode menu path add them to me and zero them.
	/// </summary>
	public float driftScore;
	/// <summary>
	/// Seconds of the current slide, which choose the points rate and the "2x" to "6x" label; only
	/// OnCollisionStay on a "Road" object sets it back to 0.
	/// </summary>
	private float driftZaman;
	private GameObject siralama;
	private float driftBestScore;
	private GameObject birinci;
	private GameObject ikinci;
	private GameObject ucuncu;
	private GameObject dorduncu;
	private GameObject birinciIsim;
	private GameObject ikinciIsim;
	private GameObject ucuncuIsim;
	private GameObject dorduncuIsim;
	private Text sira1;
	private Text sira2;
	private Text sira3;
	private Text sira4;
	private Text pn1;
	private Text pn2;
	private Text pn3;
	private Text pn4;
	/// <summary>
	/// Simulated opponent totals; they grow only by random amounts at "Puan" and "finish" triggers,
	/// never from driving.
	/// </summary>
	private float player1;
	private float player2;
	private float player3;
	/// <summary>
	/// The player's banked total, compared with player1 to player3 for ranking and winning.
	/// </summary>
	public float me;
	private string isim1;
	private string isim2;
	private string isim3;
	private string meString;
	/// <summary>
	/// Pool the three opponent names are drawn from in Start.
	/// </summary>
	private string[] isimler = {"Emily","Mark","George","Hattie","Nikia","Milford","Alison","Maynard","Christopher","Sylvester","Jodi","Wisford","Lydia","Andled","Marina","Ferreira","Explasom","Barros","Gustanotests","Mateus","Pinto","Isaac","Sandid","Lauren","Natalie","Lucas","Laura","Abby","Cameron","Zachary","Olivia","Indiana","Pai","Shen","Jiao","Hsiung","Da-Xia","Cai","Bao","Hsiung","Shu","Senad","Bogumila","Ivanka","Renato","Daniel","Petr","Josef","Patricie","Rebecca","Mimir","Alfred","Hensbergen","Quintus","Dylan","Logan","Bradley","Millie","Callum","Declan","Sienna","Rezene","Tewelde","Goytiom","Michael","Temesgen","Ilkka","Kim","Mauno","Frans","Ari","Kalevi","Kalle","Atte","Lauri","Jarno","Topias","Oskari","Vallis","Melville","Huon","Carolos","Amaury","Marsilius","Raoul","Benoit","Ralph","Eggers","Ulrich","Dieter","Ralf","Hertzog","Benjamin","Freytag","Lukas","Thorsten","Kristian","Mario","Mike","Minik","Rasmussen","Ole","Timur","Lorinc","Szabados","Bagi","Salbergsson","Hlynur","Ulderico","Ricci","Orazio","Napolitani","Rinaldo","Romani","Alessio","Lombardi","Amaranto","Pierino","Siro","Aristide","Anacleto","Torak","Palkar","Kriz","Azhurlar","Demma","Vriloc","Korna","Zumorito","Steen","Kvalsund","Dorteas","Heien","Gautar","Smeland","Wysocki","Aron","Adamczyk","Izydor","Duda","Wiktor","Eldar","Boholyubov","Aksenov","Ignat","Bazhenov","Lucas","Repin","Hippolyte","Bykov","Mayor","Aksakov","Dominic","Fraser","Angus","Stewart","Roman","Ritchie","Keegan","Jamieson","Ivan","Neziraj","Anton","Stelio","Jakob","Nordin"};
	private GameController gameController;
	private RCCUIController fren;

	/// <summary>
	/// Two smoke emitters, indexed 0 and 1 below; both slots must be filled or setting emit throws.
	/// </summary>
	public ParticleEmitter[] duman = new ParticleEmitter[2];
	// Use this for initialization
	void Awake () {
		// GameObject.Find returns only active objects, so every named object, ScoreTable included,
		// must be active when Awake runs.
		birinciIsim=GameObject.Find ("BirinciIsim");
		 ikinciIsim=GameObject.Find ("IkinciIsim");
		 ucuncuIsim=GameObject.Find ("UcuncuIsim");
		 dorduncuIsim=GameObject.Find ("DorduncuIsim");
		
		 birinci=GameObject.Find ("Birinci");
		 ikinci=GameObject.Find ("Ikinci");
		 ucuncu=GameObject.Find ("Ucuncu");
		 dorduncu=GameObject.Find ("Dorduncu");
		siralama=GameObject.Find ("ScoreTable");
		// Throws at once if no object named "GameController" exists, because GetComponent is
		// called on the result.
		gameController=GameObject.Find ("GameController").GetComponent<GameController>();

		// Only career mode fills the Text references, so SiralamaHesaplama must never run in free
		// mode, where sira1 to pn4 stay null.
		if(gameController.careerLevel==true){
			sira1=birinciIsim.GetComponent<Text>();
			sira2=ikinciIsim.GetComponent<Text>();
			sira3=ucuncuIsim.GetComponent<Text>();
			sira4=dorduncuIsim.GetComponent<Text>();
			
			pn1=birinci.GetComponent<Text>();
			pn2=ikinci.GetComponent<Text>();
			pn3=ucuncu.GetComponent<Text>();
			pn4=dorduncu.GetComponent<Text>();
			// GetString gives an empty string for a missing key, so a player who never saved a
			// name is shown as "me".
			meString=PlayerPrefs.GetString("PlayerIsim");
			if(meString!=string.Empty && meString!=null){
				meString=PlayerPrefs.GetString("PlayerIsim");
			}
			else if(meString==string.Empty || meString ==null){
				meString="me";
			}
			
			
			meColor=gameController.meColor;
			        
			farkliColor=gameController.farkliColor;
		}
		else if(gameController.careerLevel==false){
			// Free mode has no ranking, so the name and score cells are hidden.
			birinciIsim.SetActive(false);
			ikinciIsim.SetActive(false);
			ucuncuIsim.SetActive(false);
			dorduncuIsim.SetActive(false);
			
			birinci.SetActive(false);
			ikinci.SetActive(false);
			ucuncu.SetActive(false);
			dorduncu.SetActive(false);
		}


	}

	// Use this for initialization
	void Start () {
		// Time.timeScale is global and GameOver, Finish and the triggers leave it at 0 or slowed,
		// so it is set back to 1 for this run.
		Time.timeScale=1f;
		finish=false;
		gameOver=false;
		// ScoreTable stays active through Awake so Find can locate it, and is hidden here until
		// the first checkpoint.
		siralama.SetActive(false);
		// The integer Random.Range excludes its max, so a is at most Length-3 and a+2 below stays
		// in range; b is at most Length-2, so a+1 and b+1 stay in range too.
		int a=Random.Range(0,isimler.Length-2);
		isim1=isimler[a];
		int b=Random.Range(0,isimler.Length-1);
		if(a!=b){
			isim2=isimler[b];
		}
		else if(a==b){
			isim2=isimler[a+1];
		}
		
		// c can reach the last index; on a clash it moves to a+2 if it matches a, otherwise to
		// b+1.
		int c=Random.Range(0,isimler.Length);
		if(a!=c && b!=c){
			isim3=isimler[c];
		}
		else if(a==c){
			isim3=isimler[a+2];
		}
		else if(b==c){
			isim3=isimler[b+1];
		}
		player1=0;
		player2=0;
		player3=0;
		me=0;
		// Draws the first table with all four scores at 0, so me takes row 1 through the >= ties.
		if(gameController.careerLevel==true){
			SiralamaHesaplama();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Career and free modes use different thresholds and rates, so exactly one of the two
		// paths runs each frame.
		if(gameController.careerLevel==true){
			
			DriftHesapla();


		}


		else if(gameController.careerLevel==false){
			// Lateral speed: the size of the velocity along the car's right axis, so straight
			// driving gives about 0 and a full sideways slide gives its whole speed.
			float driftSpeedForParticleEmitter = Mathf.Abs(Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.right));
			if( driftSpeedForParticleEmitter>8f){
				duman[0].emit=true;
				duman[1].emit=true;
			}
			else{
				
				duman[0].emit=false;
				duman[1].emit=false;
			}
			
			
			// Free mode scores at any lateral speed above 5 but shows smoke only above 8, and
			// pauses scoring while the pause or completion menu is open.
			if(driftSpeedForParticleEmitter>5 && gameController.pauseMenu.activeSelf==false && gameController.completeMenuFree.activeSelf==false){
				gameController.driftScoreText.text=string.Empty+(int)driftScore;
				gameController.driftScoreText.enabled=true;
				// Points are added once per Update call, with no scaling by deltaTime, while
				// driftZaman uses real elapsed time to choose the band.
				driftZaman+=Time.deltaTime;
				if(driftZaman>3 && driftZaman <=5){
					// The factor is secilenArabaNo minus half itself, which is half of it: car 3
					// in the 3–5 s band adds 1*1.5 = 1.5 per frame, car 4 takes the last branch
					// and adds 1.5*2 = 3, and any value up to 1 adds a flat 1.
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=1;
					}
					else {
						driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					gameController.carpilarText.text="2x";
				}
				else if(driftZaman>5 && driftZaman <=8){
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=1.5f;
					}
					else {
						driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					gameController.carpilarText.text="3x";
				}
				else if(driftZaman>8 && driftZaman <=10){
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=2*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=2;
					}
					else {
						driftScore+=2*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					gameController.carpilarText.text="4x";
				}
				else if(driftZaman>10 && driftZaman <=12){
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=2.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=2.5f;
					}
					else {
						driftScore+=2.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					gameController.carpilarText.text="5x";
				}
				else if(driftZaman>12 ){
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=3.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=3.5f;
					}
					else {
						driftScore+=3.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					gameController.carpilarText.text="6x";
				}
				else{
					if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
						driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					else if(CarSelect.secilenArabaNo<=1){
						driftScore+=1;
					}
					else {
						driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
					}
					
					gameController.carpilarText.text=string.Empty;
				}
				
				
			}
			
			
			
			
			else if(gameController.completeMenuFree.activeSelf){
				if(gameController.freeOyunBitti){
					me=me+driftScore;
					driftScore=0;
					gameController.driftScore=me;
					
					
				}
			}
			else{
				gameController.driftScoreText.enabled=false;
				gameController.carpilarText.text=string.Empty;
			}
			
		} 
	}

	/// <summary>
	/// Career drift scoring has three lateral-speed bands (above 8, 7 to 8, 5 to 7), each with its
	/// own time steps and per-frame rates, all scaled by the same car factor as free mode.
	/// </summary>
	void DriftHesapla(){
		float driftSpeedForParticleEmitter = Mathf.Abs(Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.right));
		// Smoke starts at 6.5, which is below the fastest scoring band and inside the 5–7 band.
		if( driftSpeedForParticleEmitter>6.5f){
			duman[0].emit=true;
			duman[1].emit=true;
		}
		else{
			
			duman[0].emit=false;
			duman[1].emit=false;
		}

		// The fastest band keeps the free-mode step times of 3, 5, 8, 10 and 12 s.
		if(driftSpeedForParticleEmitter>8 && gameController.pauseMenu.activeSelf==false){
			
			gameController.driftScoreText.enabled=true;
			driftZaman+=Time.deltaTime;
			if(driftZaman>3 && driftZaman <=5){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1;
				}
				else {
					driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="2x";
			}
			else if(driftZaman>5 && driftZaman <=8){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1.5f;
				}
				else {
					driftScore+=1.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="3x";
			}
			else if(driftZaman>8 && driftZaman <=10){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=2*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=2;
				}
				else {
					driftScore+=2*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="4x";
			}
			else if(driftZaman>10 && driftZaman <=12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=2.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=2.5f;
				}
				else {
					driftScore+=2.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="5x";
			}
			else if(driftZaman>12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=3.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=3.5f;
				}
				else {
					driftScore+=3.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="6x";
			}
			else{
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1;
				}
				else {
					driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}

				gameController.carpilarText.text=string.Empty;
			}
			
			
		}
		else if(driftSpeedForParticleEmitter>7 && driftSpeedForParticleEmitter <=8 && gameController.pauseMenu.activeSelf==false){
			
			gameController.driftScoreText.enabled=true;
			driftZaman+=Time.deltaTime;
			// All three bands add to the same driftZaman, so moving between bands keeps the time
			// built up so far.
			if(driftZaman>2 && driftZaman <=4){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.5f;
				}
				else {
					driftScore+=0.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="2x";
			}
			else if(driftZaman>4 && driftZaman <=7){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.75f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.75f;
				}
				else {
					driftScore+=0.75f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="3x";
			}
			else if(driftZaman>7 && driftZaman <=9){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1;
				}
				else {
					driftScore+=1*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="4x";
			}
			else if(driftZaman>9 && driftZaman <=12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1.25f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1.25f;
				}
				else {
					driftScore+=1.25f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="5x";
			}
			else if(driftZaman>12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=1.75f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=1.75f;
				}
				else {
					driftScore+=1.75f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="6x";
			}
			else{
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.3f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.3f;
				}
				else {
					driftScore+=0.3f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				
				gameController.carpilarText.text=string.Empty;
			}
			
			
		}
		else if(driftSpeedForParticleEmitter>5 && driftSpeedForParticleEmitter <=7 && gameController.pauseMenu.activeSelf==false){
			
			gameController.driftScoreText.enabled=true;
			driftZaman+=Time.deltaTime;
			if(driftZaman>2 && driftZaman <=4){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.2f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.2f;
				}
				else {
					driftScore+=0.2f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="2x";
			}
			else if(driftZaman>4 && driftZaman <=6){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.4f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.4f;
				}
				else {
					driftScore+=0.4f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="3x";
			}
			else if(driftZaman>6 && driftZaman <=8){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.5f;
				}
				else {
					driftScore+=0.5f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="4x";
			}
			else if(driftZaman>8 && driftZaman <=12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.6f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.6f;
				}
				else {
					driftScore+=0.6f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="5x";
			}
			else if(driftZaman>12){
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.8f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.8f;
				}
				else {
					driftScore+=0.8f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				gameController.carpilarText.text="6x";
			}
			else{
				if( CarSelect.secilenArabaNo <4 && CarSelect.secilenArabaNo>2){
					driftScore+=0.15f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				else if(CarSelect.secilenArabaNo<=1){
					driftScore+=0.15f;
				}
				else {
					driftScore+=0.15f*(CarSelect.secilenArabaNo-CarSelect.secilenArabaNo*0.5f);
				}
				
				gameController.carpilarText.text=string.Empty;
			}
			
			
		}
		
		
		
		
		else if(gameController.pauseMenu.activeSelf==true){
			gameController.driftScoreText.enabled=false;
			driftZaman+=Time.deltaTime;
		}
		
		
		
		else if(driftSpeedForParticleEmitter<5 && gameController.pauseMenu.activeSelf==false){
			gameController.driftScoreText.enabled=false;
			gameController.carpilarText.text=string.Empty;
		}
		// Runs after every branch, so the live text shows driftScore truncated, e.g. 37.9 shows
		// "37".
		gameController.driftScoreText.text=string.Empty+(int)driftScore;
	}
	
	/// <summary>
	/// Triggers with tag "dusme" end the run in both modes; the "Puan" and "finish" tags are
	/// checked only in career mode.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag == "dusme"){
			// Invoke counts scaled time, so at 0.2 speed the 0.5 s delay before GameOver lasts 2.5
			// real seconds of slow motion.
			Time.timeScale=0.2f;
			Invoke("GameOver",0.5f);
			gameController.driftScoreText.text=string.Empty;
			gameController.carpilarText.text=string.Empty;
		}

		if(gameController.careerLevel==true){
			
			
			if(other.tag == "Puan" ){
				
				// Pending points are banked before the opponents advance, so the table includes
				// the slide that led into the checkpoint.
				me=me+driftScore;
				driftScore=0;
				
				
				player1+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				player2+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				player3+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				
				
				SiralamaHesaplama ();
				siralama.SetActive(true);
				// Removing only the collider keeps the checkpoint object but stops it from firing
				// again on a second pass.
				Destroy (other.gameObject.GetComponent<Collider>());
				// Hides the table after 4 s of scaled time; timeScale is 1 here unless something
				// else has changed it.
				Invoke ("Checkpoint",4);

			}

			// Banks the final points, hands the total to the controller, and advances the
			// opponents one more time before the final ranking.
			if(other.tag=="finish"){
				
				me=me+driftScore;
				driftScore=0;
				gameController.driftScore=me;
				player1+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				player2+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				player3+=Random.Range(gameController.randomScoreMin,gameController.randomScoreMax);
				
				SiralamaHesaplama ();
				
				// At 0.4 speed the 0.6 s delay lasts 1.5 real seconds before Finish decides the
				// result.
				Time.timeScale=0.4f;
				Invoke ("Finish",0.6f);
			}

		}
	}
	/// <summary>
	/// Runs every physics step while touching a "Road" object, so pending points are banked and the
	/// slide timer is set back to 0 as long as that contact lasts.
	/// </summary>
	void OnCollisionStay(Collision col){
		if(col.gameObject.tag=="Road"){

			if(gameController.careerLevel==true){
				me=me+driftScore;
				driftScore=0;
				driftZaman=0;
			}


			else if(gameController.careerLevel==false){
				me=me+driftScore;
				driftScore=0;
				driftZaman=0;
				// Free mode shows the banked total in slot 1 of freeDriftScore, truncated to an
				// integer.
				gameController.freeDriftScore[1].text=string.Empty+(int)me;
			}
		}
	
	}
	/// <summary>
	/// Called by Invoke from the checkpoint trigger to hide the table again.
	/// </summary>
	void Checkpoint(){
		siralama.SetActive(false);
	}
	void Finish(){
		finish=true;
		// Winning needs strictly more points than all three opponents, so a tie loses, even though
		// the table's >= checks would list the player first.
		if(me>player1 && me>player2 && me>player3){
			winGame=true;
		}
		else{
			winGame=false;
		}
	}

	/// <summary>
	/// Sorts me and the three opponents into rows 1–4 with nested comparisons: first find the top
	/// score, then second among the rest, then order the last two. Ties favour the earlier check,
	/// so me wins ties for row 1. Example: me 120, player1 150, player2 90, player3 130 gives rows
	/// isim1 150, isim3 130, meString 120, isim2 90. The player's row gets meColor and the others
	/// farkliColor.
	/// </summary>
	void SiralamaHesaplama(){
		if(me>=player1 && me>=player2 && me>=player3){
			sira1.text=string.Empty+meString;
			sira1.color=meColor;
			// Scores are shown cut to an integer, so 99.8 appears as 99.
			pn1.text=string.Empty+(int)me;
			sira2.color=farkliColor;
			sira3.color=farkliColor;
			sira4.color=farkliColor;
			
			if(player1>=player2 && player1>=player3){
				sira2.text=string.Empty+isim1;
				pn2.text=string.Empty+(int)player1;
				
				if(player2>=player3){
					
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=player2){
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
				
			}
			else if(player2>=player1 && player2>=player3){
				sira2.text=string.Empty+isim2;
				pn2.text=string.Empty+(int)player2;
				if(player1>=player3){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=player1){
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
			}
			else if(player3>=player1 && player3>=player2){
				sira2.text=string.Empty+isim3;
				pn2.text=string.Empty+(int)player3;
				if(player1>=player2){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
				else if(player2>=player1){
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
			}
			
		}
		else if(player1>=me && player1>=player2 && player1>=player3){
			sira1.text=string.Empty+isim1;
			sira1.color=farkliColor;
			pn1.text=string.Empty+(int)player1;
			if(me>=player2 && me>=player3){
				sira2.text=string.Empty+meString;
				sira2.color=meColor;
				pn2.text=string.Empty+(int)me;
				sira3.color=farkliColor;
				sira4.color=farkliColor;
				if(player2>=player3){
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=player2){
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
				
			}
			else if(player2>=me && player2>=player3){
				sira2.text=string.Empty+isim2;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player2;
				if(me>=player3){
					sira3.text=string.Empty+meString;
					sira3.color=meColor;
					pn3.text=string.Empty+(int)me;
					sira4.color=farkliColor;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=me){
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira3.color=farkliColor;
					sira4.text=string.Empty+meString;
					sira4.color=meColor;
					pn4.text=string.Empty+(int)me;
				}
				
			}
			else if(player3>=me && player3>=player2){
				sira2.text=string.Empty+isim3;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player3;
				if(me>=player2){
					sira3.text=string.Empty+meString;
					sira3.color=meColor;
					pn3.text=string.Empty+(int)me;
					sira4.color=farkliColor;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
				else if(player2>=me){
					sira3.color=farkliColor;
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+meString;
					sira4.color=meColor;
					pn4.text=string.Empty+(int)me;
				}
			}
			
		}
		else if(player2>=player1 && player2>=me && player2>=player3){
			sira1.text=string.Empty+isim2;
			sira1.color=farkliColor;
			pn1.text=string.Empty+(int)player2;
			if(player1>=me && player1>=player3){
				sira2.text=string.Empty+isim1;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player1;
				if(me>=player3){
					sira3.text=string.Empty+meString;
					sira3.color=meColor;
					pn3.text=string.Empty+(int)me;
					sira4.color=farkliColor;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=me){
					sira3.color=farkliColor;
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira4.text=string.Empty+meString;
					sira4.color=meColor;
					pn4.text=string.Empty+(int)me;
				}
				
			}
			else if(me>=player1 && me>=player3){
				sira2.text=string.Empty+meString;
				sira2.color=meColor;
				pn2.text=string.Empty+(int)me;
				sira3.color=farkliColor;
				sira4.color=farkliColor;
				if(player1>=player3){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira4.text=string.Empty+isim3;
					pn4.text=string.Empty+(int)player3;
				}
				else if(player3>=player1){
					sira3.text=string.Empty+isim3;
					pn3.text=string.Empty+(int)player3;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
				
			}
			else if(player3>=player1 && player3>=me){
				sira2.text=string.Empty+isim3;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player3;
				if(player1>=me){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira3.color=farkliColor;
					sira4.text=string.Empty+meString;
					sira4.color=meColor;
					pn4.text=string.Empty+(int)me;
				}
				else if(me>=player1){
					sira3.text=string.Empty+meString;
					sira3.color=meColor;
					pn3.text=string.Empty+(int)me;
					sira4.color=farkliColor;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
			}
		}
		else if(player3>=player1 && player3>=player2 && player3>=me){
			sira1.text=string.Empty+isim3;
			sira1.color=farkliColor;
			pn1.text=string.Empty+(int)player3;
			if(player1>=player2 && player1>=me){
				sira2.text=string.Empty+isim1;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player1;
				if(player2>=me){
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+meString;
					sira3.color=farkliColor;
					sira4.color=meColor;
					pn4.text=string.Empty+(int)me;
				}
				else if(me>=player2){
					sira3.text=string.Empty+meString;
					sira3.color=meColor;
					sira4.color=farkliColor;
					pn3.text=string.Empty+(int)me;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
			}
			else if(player2>=player1 && player2>=me){
				sira2.text=string.Empty+isim2;
				sira2.color=farkliColor;
				pn2.text=string.Empty+(int)player2;
				if(player1>=me){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira4.text=string.Empty+meString;
					sira4.color=meColor;
					sira3.color=farkliColor;
					pn4.text=string.Empty+(int)me;
				}
				else if(me>=player1){
					sira3.text=string.Empty+meString;
					sira4.color=farkliColor;
					sira3.color=meColor;
					pn3.text=string.Empty+(int)me;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
			}
			else if(me>=player1 && me>=player2){
				sira2.text=string.Empty+meString;
				sira2.color=meColor;
				sira3.color=farkliColor;
				sira4.color=farkliColor;
				pn2.text=string.Empty+(int)me;
				if(player1>=player2){
					sira3.text=string.Empty+isim1;
					pn3.text=string.Empty+(int)player1;
					sira4.text=string.Empty+isim2;
					pn4.text=string.Empty+(int)player2;
				}
				else if(player2>=player1){
					sira3.text=string.Empty+isim2;
					pn3.text=string.Empty+(int)player2;
					sira4.text=string.Empty+isim1;
					pn4.text=string.Empty+(int)player1;
				}
			}
		}
		
	}

	/// <summary>
	/// Reached through Invoke after a "dusme" trigger; timeScale 0 freezes physics and scaled-time
	/// Invokes until Start or other code sets it again.
	/// </summary>
	void GameOver(){
		Time.timeScale=0;
		gameOver=true;
	}

	/// <summary>
	/// Same freeze as GameOver but marks the run finished; nothing in this class invokes it by
	/// name.
	/// </summary>
	void FinishMenu(){
		Time.timeScale=0;
		finish=true;
	}

}
