/*
 * Runs one level of a ball-sorting game from a goal object: it shows the chosen level and table,
 * counts the balls that hit it, and decides when the level is won or lost. Start turns on one
 * level root and, for levels that need balls in a set order, the first target flag.
 * OnCollisionEnter moves those flags along, raises count, count1, count2 or point, and starts
 * timed coroutines. Update checks the counters each frame, starts completecall at each level's
 * target and writes the unlock key. Once the static fail or complete is set, Update loads the
 * failcomplete scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class balls : MonoBehaviour {
	
	//................................variable for every counting.............................

	public  int count;
	/// <summary>
	/// count, count1 and count2 count accepted balls for the first, second and third stage of the
	/// active level. Update compares them with fixed targets, and in some levels a counter reaching
	/// its value moves the target colour to the next stage. They start at zero with each scene load
	/// and are only ever incremented within a scene.
	/// </summary>
	public  int count1;
	public  int count2;

	/// <summary>
	/// ...level5 ball...
	/// </summary>
	bool red,green,orange,yellow,blue,purple;

	/// <summary>
	/// ...level2 ball...
	/// </summary>
	bool whitebal2,redbal2;

	/// <summary>
	/// ...level3 ball...
	/// </summary>
	bool bluebal3,greenbal3,redbal3;

	/// <summary>
	/// ...level4 ball...
	/// </summary>
	bool purplebal4,bluebal4;


	/// <summary>
	/// ...level6 ball...
	/// </summary>
	 bool redbal6,greenbal6,orangebal6,yellowbal6,bluebal6,indigobal6,violetbal6;

	/// <summary>
	/// .........level9 ball........
	/// </summary>
	 bool threechbal,fourchbal,fivechbal,sixchbal;

	/// <summary>
	/// ....level11 ball.....
	/// </summary>
	bool b1,b2,b3,b4,b5,b6,b7;

	/// <summary>
	/// ...level12 ball....
	/// </summary>
	bool queenbal,bal12;

	/// <summary>
	/// ....level13 ball.....
	/// </summary>
	bool chbal6,chbal5,chbal4,chbal3;

	/// <summary>
	/// ...level16 ball.....
	/// </summary>
	bool nbal1,nbal2,nbal3,nbal4,nbal5,nbal6,nbal7; 

	/// <summary>
	/// ....level18 ball......
	/// </summary>
	bool lightbal18,darkbal18;

	//--------------------effects-----------------------------------

	public GameObject goaltext;

	//------------------------pause panel----------------------------

	public GameObject pausepanel;

	//---------------------originallevels--------------------------

	public GameObject level1;
	/// <summary>
	/// Roots of the 30 levels, all switched off in Awake. Start turns on the ones whose static flag
	/// in levelselection or levelselection1 is set. Update and hint use activeInHierarchy to tell
	/// which level is running.
	/// </summary>
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;

	//------------------for complete & fail---------------------

	public static  bool complete;
	/// <summary>
	/// Wrong goals and falls raise this before fail is set. A completion turns it into the score
	/// and resets it to 0. Because it is static and Awake does not clear it, failed retries of a
	/// level carry over and lower the score of the next win.
	/// </summary>
	public static  int failcount;
	/// <summary>
	/// Points for the completion being processed in Update, set from failcount on each frame that
	/// complete is true.
	/// </summary>
	public static float score;
	/// <summary>
	/// Running total of all completion scores, kept in PlayerPrefs under "highscore". Update reads
	/// the stored value, adds score and writes it back.
	/// </summary>
	public static float highscore;
	/// <summary>
	/// Update writes point into this label every frame, not highscore.
	/// </summary>
	public Text highscoretext;

	//----------------point texts-------------

	public GameObject point2txt;
	/// <summary>
	/// Labels for the point2 to point7 goals. A goal shows its label, and textcall hides all six of
	/// them 1.5 s later.
	/// </summary>
	public GameObject point3txt;
	public GameObject point4txt;
	public GameObject point5txt;
	public GameObject point6txt;
	public GameObject point7txt;

	//-------------------points----------------
	public GameObject pointtext;


	//------------------------newlevels------------------------------------

	public GameObject level21;
	public GameObject level22;
	public GameObject level23;
	public GameObject level24;
	public GameObject level25;
	public GameObject level26;
	public GameObject level27;
	public GameObject level28;
	public GameObject level29;
	public GameObject level30;

	/// <summary>
	/// Sum of the values of the point balls scored, 2 to 7 each. Levels 21 to 30 are won when it
	/// exactly equals their target and failed as soon as it goes over.
	/// </summary>
	public int point;

	//---------------------------------------table-----------------------------------------

	public GameObject table1;
	/// <summary>
	/// Start turns on the table picked by the tableselection flags and turns the other three off.
	/// </summary>
	public GameObject table2;
	public GameObject table3;
	public GameObject table4;

	//-----------------hint1------------------------

	public GameObject hint1;

	//-----------------hint2---------------------

	public GameObject hint2;

	//-------------------hint3--------------------

	public GameObject hint3;

	//-------------------hint4--------------------

	public GameObject hint4;

	//-------------------hint5--------------------

	public GameObject hint5;

	//------------------hint6----------------------

	public GameObject hint6;

	//---------------hint7---------------------

	public GameObject hint7;

	//---------------hint8-----------------------

	public GameObject hint8;

	//------------------hint9--------------------

	public GameObject hint9;

	//-----------------------hint10---------------

	public GameObject hint10;

	//----------------hint11----------------

	public GameObject hint11;

	//------------------hint12--------------

	public GameObject hint12;

	//------------------hint13----------------

	public GameObject hint13;

	//--------------------hint14---------------------

	public GameObject hint14;

	//----------------hint15-----------------

	public GameObject hint15;

	//-----------------hint16----------------------

	public GameObject hint16;

	//--------------hint17------------------

	public GameObject hint17;

	//----------------hint18---------------

	public GameObject hint18;

	//--------------hint19----------------

	public GameObject hint19;

	//-------------hint20-----------------

	public GameObject hint20;

	//-----------------hint21------------------

	public GameObject hint21;

	//------------------hint22---------------

	public GameObject hint22;

	//-----------------hint23--------------

	public GameObject hint23;

	//-----------------hint24--------------

	public GameObject hint24;

	//-------------hint25---------------

	public GameObject hint25;

	//------------hint26----------------

	public GameObject hint26;

	//---------------hint27-------------

	public GameObject hint27;

	//-----------hint28---------------

	public GameObject hint28;

	//------------hint29--------------

	public GameObject hint29;

	//------------hint30-----------------------

	public GameObject hint30;

	//................................................sound effect....................................

	public GameObject playerfallsound;
	/// <summary>
	/// completesound is switched on by completecall. playerfallsound is switched on when a Player
	/// object hits the goal.
	/// </summary>
	public GameObject completesound;

	//...............................................effect....................................
	public GameObject completetext;
	/// <summary>
	/// completetext appears as soon as completecall starts, and failtext as soon as playerfallcall
	/// starts. goaltext is the marker shown for a wrong ball.
	/// </summary>
	public GameObject failtext;
//..................................panels....................................
	public GameObject sbtn;
	/// <summary>
	/// Markers for the three steering buttons. tilt, uibtn and steering each show exactly one of
	/// sbtn, bbtn and tbtn.
	/// </summary>
	public GameObject bbtn;
	public GameObject tbtn;

	public GameObject settingpanel;
	/// <summary>
	/// sound and mute are icons that ToggleMusic swaps to match AudioListener.volume.
	/// </summary>
	public GameObject sound;
	public GameObject mute;

	/// <summary>
	/// Awake runs before Start, so every level root is already off when Start turns on the chosen
	/// one.
	/// </summary>
	void Awake(){
		// Time.timeScale is global and survives scene loads. pause leaves it at 0.01, so a reload
		// after pausing would otherwise run at that speed.
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// fail and complete are static and keep their values across scene loads. If they were
		// still true, the first Update would load failcomplete again at once.
		fail = false;
		complete = false;
		level1.SetActive(false);
		level2.SetActive(false);
		level3.SetActive(false);
		level4.SetActive(false);
		level5.SetActive(false);
		level6.SetActive(false);
		level7.SetActive(false);
		level8.SetActive(false);
		level9.SetActive(false);
		level10.SetActive(false);
		level11.SetActive(false);
		level12.SetActive(false);
		level13.SetActive(false);
		level14.SetActive(false);
		level15.SetActive(false);
		level16.SetActive(false);
		level17.SetActive(false);
		level18.SetActive(false);
		level19.SetActive(false);
		level20.SetActive(false);
		level21.SetActive(false);
		level22.SetActive(false);
		level23.SetActive(false);
		level24.SetActive(false);
		level25.SetActive(false);
		level26.SetActive(false);
		level27.SetActive(false);
		level28.SetActive(false);
		level29.SetActive(false);
		level30.SetActive(false);

		// The point label is hidden by default and shown again in Start only in the lp2 mode.
		pointtext.SetActive (false);

	}


	// Use this for initialization
	void Start () {

		// Each tableselection flag turns its own table on and the other three off. If several
		// flags were true, later blocks override earlier ones, so t4 beats t3, and so on.
		if (tableselection.t1) {
			table1.SetActive (true);
			table2.SetActive (false);
			table3.SetActive (false);
			table4.SetActive (false);
		}
		if (tableselection.t2) {
			table2.SetActive (true);
			table1.SetActive (false);
			table3.SetActive (false);
			table4.SetActive (false);
		}
		if (tableselection.t3) {
			table3.SetActive (true);
			table1.SetActive (false);
			table2.SetActive (false);
			table4.SetActive (false);
		}
		if (tableselection.t4) {
			table4.SetActive (true);
			table1.SetActive (false);
			table2.SetActive (false);
			table3.SetActive (false);
		}

		// Only the lp2 mode shows the running point total.
		if(modeselection.lp2){

			pointtext.SetActive (true);
		}


		// Each set flag turns on its level root. For levels whose balls must go in a fixed order,
		// the first target flag is also set here and the rest are cleared. The flags of every
		// other level keep their default false, which keeps their gated branches in
		// OnCollisionEnter inactive.
		if (levelselection.lvl1) {
			level1.SetActive (true);
		}
		if (levelselection.lvl2) {
			level2.SetActive (true);
			// Level 2 starts on white balls. Update switches the target to red after three.
			whitebal2 = true;
			redbal2 = false;
		}
		if (levelselection.lvl3) {
			level3.SetActive (true);
			// Level 3 goes blue, then green, then red. Update makes each switch from the counters.
			bluebal3 = true;
			redbal3 = false;
			greenbal3 = false;
		}
		if (levelselection.lvl4) {
			level4.SetActive (true);
			// Level 4 starts on purple, then alternates with blue one ball at a time.
			purplebal4 = true;
			bluebal4 = false;
		}
		if (levelselection.lvl5) {
			level5.SetActive (true);
			// Level 5 takes one ball of each colour in the order red, green, orange, yellow, blue,
			// purple. OnCollisionEnter advances the flags itself.
			red = true;
			green = false;
			yellow = false;
			orange = false;
			blue = false;
			purple = false;
		}
		if (levelselection.lvl6) {
			level6.SetActive (true);
			// Level 6 goes red, orange, yellow, green, blue, indigo, violet, one ball each.
			// OnCollisionEnter advances the flags.
			redbal6 = true;
			greenbal6 = false;
			yellowbal6 = false;
			orangebal6 = false;
			bluebal6 = false;
			indigobal6 = false;
			violetbal6 = false;
		}
		if (levelselection.lvl7) {
			level7.SetActive (true);
		}
		if (levelselection.lvl8) {
			level8.SetActive (true);
		}
		if (levelselection.lvl9) {
			level9.SetActive (true);
			// Level 9 starts on 3chball. One of those moves the target to 4chball. Update then
			// moves on after two 4chball goals and two 5chball goals, and two 6chball goals
			// complete the level.
			threechbal = true;
			fourchbal = false;
			fivechbal = false;
			sixchbal = false;
		}
		if (levelselection.lvl10) {
			level10.SetActive (true);
		}
		if (levelselection.lvl11) {
			level11.SetActive (true);
			// Level 11 needs the tags "1" to "7" in order, one ball each.
			b1 = true;
			b2 = false;
			b3 = false;
			b4 = false;
			b5 = false;
			b6 = false;
			b7 = false;
		}
		if (levelselection.lvl12) {
			level12.SetActive (true);
			// Level 12 needs six ball12 goals, after which the queenball finishes the level.
			bal12 = true;
			queenbal = false;
		}
		if (levelselection.lvl13) {
			level13.SetActive (true);
			// Level 13 takes two chball6, two chball5 and two chball4 balls, after which one
			// chball3 completes it.
			chbal6 = true;
			chbal5 = false;
			chbal4 = false;
			chbal3 = false;
		}
		if (levelselection.lvl14) {
			level14.SetActive (true);
		}
		if (levelselection.lvl15) {
			level15.SetActive (true);
		}
		if (levelselection.lvl16) {
			level16.SetActive (true);
			// Level 16 needs the tags n1 to n7 in order, one ball each.
			nbal1 = true;
			nbal2 = false;
			nbal3 = false;
			nbal4 = false;
			nbal5 = false;
			nbal6 = false;
			nbal7 = false;
		}
		if (levelselection.lvl17) {
			level17.SetActive (true);
		}
		if (levelselection.lvl18) {
			level18.SetActive (true);
			// Level 18 needs four light balls, then four dark balls.
			lightbal18 = true;
			darkbal18 = false;
		}
		if (levelselection.lvl19) {
			level19.SetActive (true);
		}
		if (levelselection.lvl20) {
			level20.SetActive (true);
		}
		// Levels 21 to 30 read their flags from levelselection1 and are judged by point rather
		// than by a ball count.
		if (levelselection1.lvl21) {
			level21.SetActive (true);
		}
		if (levelselection1.lvl22) {
			level22.SetActive (true);
		}
		if (levelselection1.lvl23) {
			level23.SetActive (true);
		}
		if (levelselection1.lvl24) {
			level24.SetActive (true);
		}
		if (levelselection1.lvl25) {
			level25.SetActive (true);
		}
		if (levelselection1.lvl26) {
			level26.SetActive (true);
		}
		if (levelselection1.lvl27) {
			level27.SetActive (true);
		}
		if (levelselection1.lvl28) {
			level28.SetActive (true);
		}
		if (levelselection1.lvl29) {
			level29.SetActive (true);
		}
		if (levelselection1.lvl30) {
			level30.SetActive (true);
		}

	}
	// Update is called once per frame
	void Update () {
		highscoretext.text = point.ToString ();

		// fail is set by wronggoalcall, by playerfallcall or by an overshoot in levels 21 to 30;
		// complete is set only by completecall. Either one ends the level by loading the result
		// scene.
		if (balls.fail || balls.complete)
		{
			Application.LoadLevel("failcomplete");
		}
		// Turns the number of failures into this completion's score and adds it to the stored
		// total. Example: with a stored total of 800 and one earlier failure, score is 300, so
		// 1100 is saved and failcount drops to 0.
		if(complete){
			if (failcount==0) {
				score = 500f;
			}
			if (failcount==1){
				score=300f;
				print("fail1");
			}
			if(failcount==2){
				score=100f;
			}
			if(failcount>=3){
				score=50f;
			}
			// GetFloat returns 0 when no total has been saved yet, so the first win stores just
			// its own score.
			float stored = PlayerPrefs.GetFloat("highscore");
			print (stored);

			highscore = score + stored;
			PlayerPrefs.SetFloat ("highscore", highscore);
			// Cleared so that failures before this win no longer lower later scores.
			failcount=0;
		}
		//..........level1......
		if (level1.activeInHierarchy && count >= 10) {

			// This starts a new completecall on every frame the count is reached, so several timers
			// run at once. The first to finish sets complete.
			StartCoroutine("completecall");
			// complete turns true only 4.5 s after the count is first reached. The unlock key is
			// written on that later frame, and only if this level is still active. Balls that go in
			// meanwhile raise the count past the target without losing the unlock.
			if (complete) {

				PlayerPrefs.SetInt("l1", 1);
			}

		}
		//...........level2..............
		if (level2.activeInHierarchy) {

			// After the third white ball the target becomes red. The white branch in
			// OnCollisionEnter is then off, so count stays at 3 and this block keeps setting the
			// same flags each frame.
			if (count == 3) {
				redbal2 = true;
				whitebal2 = false;
			}
			// Seven red balls, counted in count1, finish level 2.
			if (count1 >= 7) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l2", 1);
				}

			}
		}
		//...........level3..............
		if (level3.activeInHierarchy) {

			// The switch to green waits for two blue balls, and the switch to red waits for two
			// green balls. Each stage's branch turns off after its switch, so its counter stays at
			// 2.
			if (count == 2) {
				greenbal3 = true;
				bluebal3 = false;
			}
			// This check runs after the count == 2 block. Once both counters are 2, it has the
			// last word each frame and red stays the target.
			if (count1 == 2) {
				greenbal3=false;
				bluebal3 = false;
				redbal3 = true;
			}
			// Two red balls, counted in count2, finish level 3.
			if (count2 >= 2) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l3", 1);
				}

			}
		}
		//..............level4..................
		if (level4.activeInHierarchy) {

			// The order of these checks decides the target each frame, because later matches
			// override earlier ones. Example: with count 2 and count1 1, the count1 == 1 block
			// picks purple and then count == 2 picks blue, so blue is next. With count 2 and
			// count1 2, count1 == 2 runs last and picks purple. Purple goals raise count and blue
			// goals raise count1.
			if (count == 1) {
				purplebal4 = false;
				bluebal4 = true;
			}
			if (count1 == 1) {
				purplebal4 = true;
				bluebal4 = false;
			}
			if (count == 2) {
				purplebal4 = false;
				bluebal4 = true;
			}
			if (count1 == 2) {
				purplebal4 = true;
				bluebal4 = false;
			}
			if (count == 3) {
				purplebal4 = false;
				bluebal4 = true;
			}
			// The third blue ball, after three purple balls, ends level 4.
			if (count1 >= 3) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l4", 1);
				}

			}
		}
		//...................level5...............
		if (level5.activeInHierarchy) {

			// Levels 5 and 6 start completecall from OnCollisionEnter when their last colour goes
			// in. Update only writes the unlock key once complete is set.
			if (complete) {

				PlayerPrefs.SetInt("l5", 1);
			}

		}
		//...................level6..................
		if (level6.activeInHierarchy) {

			if (complete) {

				PlayerPrefs.SetInt("l6", 1);
			}

		}
		//.................level7........................
		if (level7.activeInHierarchy) {

			if (count >= 4) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l7", 1);
				}

			}
		}


		//..............level8................
		if (level8.activeInHierarchy) {

			if (count >= 5) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l8", 1);
				}

			}
		}
		//...................level9.....
		if (level9.activeInHierarchy) {
			// Here count counts 4chball goals. After two of them the target moves to 5chball, and
			// after two 5chball goals (count1) it moves to 6chball.
			if (count == 2) {
				fourchbal=false;
				fivechbal=true;
			}
			// This check runs after the count == 2 block, so once both counters are 2, sixchbal
			// stays the target.
			if (count1==2) {
				sixchbal=true;
				fivechbal=false;
			}

			// Two 6chball goals, counted in count2, finish level 9.
			if (count2 >= 2) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l9", 1);
				}

			}
		}
		//...................level10...................
		if (level10.activeInHierarchy) {

			// Five lightballs goals finish level 10.
			if (count >= 5) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l10", 1);
				}

			}
		}

		//...................level11......................
		if (level11.activeInHierarchy) {

			// Level 11 is completed from OnCollisionEnter when tag "7" goes in.
			if (complete) {

				PlayerPrefs.SetInt("l11", 1);
			}

		}


		//...................level12...........................
		if (level12.activeInHierarchy) {

			// After six ball12 goals the queenball becomes the target. OnCollisionEnter starts
			// completecall when it goes in.
			if (count == 6) {
				bal12 = false;
				queenbal = true;
			}
			if (complete) {

				PlayerPrefs.SetInt("l12", 1);
			}
		}


		//......................level13...................
		if (level13.activeInHierarchy) {
			// Each stage takes two balls: chball6 raises count, chball5 raises count1 and chball4
			// raises count2. The next stage's flag is set once the counter reaches 2.
			if (count == 2) {
				chbal6 = false;
				chbal5 = true;
			}
			if (count1 == 2) {
				chbal5 = false;
				chbal4 = true;
			}
			if (count2 == 2) {
				print("red ball true");
				chbal4 = false;
				chbal3 = true;
			}
			if (complete) {

				PlayerPrefs.SetInt("l13", 1);
			}

		}


		//.............level14...................
		if (level14.activeInHierarchy) {
			// Six darkballs14 goals finish level 14.
			if (count >= 6) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l14", 1);
				}

			}
		}


		//..............level15...................
		if (level15.activeInHierarchy) {

			// Five yellowballs15 goals finish level 15.
			if (count >= 5) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l15", 1);
				}

			}
		}

		//...............level16...................
		if (level16.activeInHierarchy) {

			// Level 16 is completed from OnCollisionEnter when n7 goes in.
			if (complete) {

				PlayerPrefs.SetInt("l16", 1);
			}

		}



		//..............level17....................
		if (level17.activeInHierarchy) {

			// Five balls17 goals finish level 17.
			if (count >= 5) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l17", 1);
				}

			}
		}



		//....................level18.................
		if (level18.activeInHierarchy) {
			// After four light balls the target switches to dark. From then on light balls are
			// ignored and dark balls raise count1.
			if (count == 4) {
				lightbal18 = false;
				darkbal18 = true;
			}
			// Four dark balls finish level 18.
			if (count1 >= 4) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l18", 1);
				}

			}
		}
		//...............level19........................
		if (level19.activeInHierarchy) {
			// Six balls19 goals finish level 19. OnCollisionEnter has no wrong-ball tag for this
			// level.
			if (count >= 6) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l19", 1);
				}

			}
		}
		//................level20................................
		if (level20.activeInHierarchy) {


			// Six bballs goals finish level 20.
			if (count >= 6) {

				StartCoroutine("completecall");
				if (complete) {

					PlayerPrefs.SetInt("l20", 1);
				}

			}

		}


		if (level21.activeInHierarchy) {
		

			// Level 21 needs exactly 20 points. Point balls are worth 2 to 7, so from 18 a point3
			// ball gives 21 and sets fail, while a point2 ball gives 20 and starts completecall.
			// Another goal during the 4.5 s wait also pushes point past 20.
			if (point==20) {		
			
				StartCoroutine ("completecall");
				if (complete) {
				
					PlayerPrefs.SetInt ("l21", 1);
				}
			}

			// fail is set immediately here, without the 1.5 s delay that wronggoalcall uses.
			if (point > 20) {

			fail = true;
							
			}
		}



		if (level22.activeInHierarchy) {
			
			
			// Same rule as level 21 with a target of 32. The targets for levels 21 to 30 are 20,
			// 32, 45, 60, 75, 80, 85, 92, 99 and 105.
			if (point==32) {		
				
				StartCoroutine ("completecall");
				if (complete) {
					
					PlayerPrefs.SetInt ("l22", 1);
				}
			}
			
			if (point > 32) {
				
				fail = true;
				
			}
		}


if (level23.activeInHierarchy) {
			
			
			// Exactly 45 points win level 23, and any total above 45 fails it.
			if (point==45) {		
				
				StartCoroutine ("completecall");
				if (complete) {
					
					PlayerPrefs.SetInt ("l23", 1);
				}
			}
			
			if (point > 45) {
				
				fail = true;
				
			}
		

}

		if (level24.activeInHierarchy) {


			// Exactly 60 points win level 24, and any total above 60 fails it.
			if (point==60) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l24", 1);
				}
			}

			if (point > 60) {

				fail = true;

			}


		}

		if (level25.activeInHierarchy) {


			// Exactly 75 points win level 25, and any total above 75 fails it.
			if (point==75) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l25", 1);
				}
			}

			if (point > 75) {

				fail = true;

			}


		}


		if (level26.activeInHierarchy) {


			// Exactly 80 points win level 26. The target is only 5 above level 25's, and anything
			// past 80 fails.
			if (point==80) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l26", 1);
				}
			}

			if (point > 80) {

				fail = true;

			}


		}

		if (level27.activeInHierarchy) {


			// Exactly 85 points win level 27, and any total above 85 fails it.
			if (point==85) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l27", 1);
				}
			}

			if (point > 85) {

				fail = true;

			}


		}

		if (level28.activeInHierarchy) {


			// Exactly 92 points win level 28, and any total above 92 fails it.
			if (point==92) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l28", 1);
				}
			}

			if (point > 92) {

				fail = true;

			}


		}


		if (level29.activeInHierarchy) {


			// Exactly 99 points win level 29, and any total above 99 fails it.
			if (point==99) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l29", 1);
				}
			}

			if (point > 99) {

				fail = true;

			}


		}


		if (level30.activeInHierarchy) {


			// Exactly 105 points win level 30, the highest target, and anything above fails.
			if (point==105) {		

				StartCoroutine ("completecall");
				if (complete) {

					PlayerPrefs.SetInt ("l30", 1);
				}
			}

			if (point > 105) {

				fail = true;

			}


		}


	}

	/// <summary>
	/// Every branch below is checked on every collision, whatever level is running. Branches for
	/// order-based levels are gated by that level's flags, while the plain tag checks always run
	/// and rely on each level using its own tags. A correct ball turns on the AudioSource and
	/// starts ballgoalsoundcall, which turns it off 2.5 s later. A wrong ball starts wronggoalcall.
	/// </summary>
	void OnCollisionEnter(Collision col){

		// The level 1 ball, counted into count, which Update compares with 10.
		if (col.gameObject.tag == "ball") {
			
			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine("ballgoalsoundcall");
			Destroy (col.gameObject);
			count++;

		}
//......................level2..............
			if (whitebal2) {
					// A red ball arriving while white balls are still wanted is a wrong goal. Once
					// red is the target, white balls have no effect.
					if (col.gameObject.tag == "whiteball2") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
				        StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "redball2") {      
                         StartCoroutine("wronggoalcall");
					}

			}
			if (redbal2  ) {
				if(col.gameObject.tag == "redball2") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
			        StartCoroutine("ballgoalsoundcall");
					Destroy (col.gameObject);
					count1++;
				}

			}

//..................level3.....................
			if (bluebal3) {
					// A later colour arriving early fails the level. Once the stage has moved on,
					// earlier colours are ignored rather than failed, because no branch lists
					// them.
					if (col.gameObject.tag == "blueball3") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
				        StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "redball3" || col.gameObject.tag == "greenball3") {
                         StartCoroutine("wronggoalcall");
					}
			}
			if (greenbal3) {
					if (col.gameObject.tag == "greenball3") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
				        StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count1++;
					} else if (col.gameObject.tag == "redball3") {                    
                         StartCoroutine("wronggoalcall");
					}
			}
			if (redbal3) {

			    if(col.gameObject.tag == "redball3") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
			        StartCoroutine("ballgoalsoundcall");
					Destroy (col.gameObject);
					count2++;                            
				}
			}

//..................level4..........................
			if (purplebal4) {
					// While purple is wanted, a blue ball fails the level, and the reverse holds
					// below. count counts purple balls and count1 counts blue balls.
					if (col.gameObject.tag == "purpleball4") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
				        StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "blueball4") {
                         StartCoroutine("wronggoalcall");
					}
			}

			if (bluebal4) {
					if (col.gameObject.tag == "blueball4") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						Destroy (col.gameObject);
						count1++;
						print (count1);
					} else if (col.gameObject.tag == "purpleball4") {
					   StartCoroutine("wronggoalcall");                         
					}

			}
		
//................level5.....................
			

		if (red) {

				// A red ball makes green the next target. The checks below are separate ifs, so
				// the newly set flag is tested against the same collision. The red ball's tag is
				// in none of the green lists, so nothing more happens.
				if (col.gameObject.tag == "redball") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
					StartCoroutine("ballgoalsoundcall");
					Destroy (col.gameObject);
					red = false;
				    green = true;

				} else if (col.gameObject.tag == "orangeball" || col.gameObject.tag == "greenball" || col.gameObject.tag == "yellowball" || col.gameObject.tag == "blueball" || col.gameObject.tag == "purpleball") {
					
					 StartCoroutine("wronggoalcall");    

				}

			
		} if (green) {
			// In each later stage, only colours still to come are wrong, and a colour already
			// passed is ignored.
			if ( col.gameObject.tag == "greenball") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
					StartCoroutine("ballgoalsoundcall");

					green = false;
					orange = true;

				} else if (col.gameObject.tag == "orangeball" || col.gameObject.tag == "yellowball" || col.gameObject.tag == "blueball" || col.gameObject.tag == "purpleball") {
					
					 StartCoroutine("wronggoalcall");    

				}

			
		} if (orange) {
			if ( col.gameObject.tag == "orangeball") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
					StartCoroutine("ballgoalsoundcall");

					orange = false;
					yellow = true;

				} else if (col.gameObject.tag == "yellowball" || col.gameObject.tag == "blueball" || col.gameObject.tag == "purpleball") {
					
					 StartCoroutine("wronggoalcall");    

				}

			
		} if (yellow) {
			if ( col.gameObject.tag == "yellowball") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
					StartCoroutine("ballgoalsoundcall");

					yellow = false;
					blue = true;

				} else if (col.gameObject.tag == "blueball" || col.gameObject.tag == "purpleball") {
					
					 StartCoroutine("wronggoalcall");    

				}

			
		} if (blue) {
			if ( col.gameObject.tag == "blueball") {
					gameObject.GetComponent<AudioSource> ().enabled = true;
					StartCoroutine("ballgoalsoundcall");

					blue = false;
					purple = true;
				} else if (col.gameObject.tag == "purpleball") {
					
					 StartCoroutine("wronggoalcall");    

				}

			
		} if (purple) {


			// The last colour starts completecall. purple stays true, so a second purple ball
			// during the 4.5 s wait starts another completecall.
			if (col.gameObject.tag == "purpleball") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine("ballgoalsoundcall");
				print ("level5 complete");
				StartCoroutine ("completecall");
			
			}


		}


//.......................level6...................
		if (redbal6) {

			// Level 6 follows the same chain as level 5, with seven colours and the tags ending in
			// 6.
			if (col.gameObject.tag == "redball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				Destroy (col.gameObject);
				redbal6 = false;
				orangebal6 = true;

			} else if (col.gameObject.tag == "orangeball6" || col.gameObject.tag == "greenball6" || col.gameObject.tag == "yellowball6" || col.gameObject.tag == "blueball6" || col.gameObject.tag == "indigoball6" || col.gameObject.tag == "violetball6") {
				
				StartCoroutine("wronggoalcall");      
				
			}
		} if (orangebal6) {

			if (col.gameObject.tag == "orangeball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				orangebal6 = false;
				yellowbal6 = true;
					
			} else if (col.gameObject.tag == "greenball6" || col.gameObject.tag == "yellowball6" || col.gameObject.tag == "blueball6" || col.gameObject.tag == "indigoball6" || col.gameObject.tag == "violetball6") {
					
				StartCoroutine("wronggoalcall");    
					
			}

		} if (yellowbal6) {

			if (col.gameObject.tag == "yellowball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				yellowbal6 = false;
				greenbal6 = true;
					
			} else if (col.gameObject.tag == "greenball6" || col.gameObject.tag == "blueball6" || col.gameObject.tag =="indigoball6" || col.gameObject.tag == "violetball6") {
					
				StartCoroutine("wronggoalcall");    
					
			}

		} if (greenbal6) {

			if (col.gameObject.tag == "greenball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine("ballgoalsoundcall");
				greenbal6 = false;
				bluebal6 = true;
					
			} else if (col.gameObject.tag == "blueball6" || col.gameObject.tag == "indigoball6" || col.gameObject.tag == "violetball6" ) {
					
				StartCoroutine("wronggoalcall");    
					
			}
		} if (bluebal6) {

			if (col.gameObject.tag == "blueball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				bluebal6 = false;
				indigobal6 = true;
					
			} else if (col.gameObject.tag == "indigoball6" || col.gameObject.tag == "violetball6") {
					
				StartCoroutine("wronggoalcall");    
					
			}
		} if (indigobal6) {

			if (col.gameObject.tag == "indigoball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				indigobal6 = false;
				violetbal6 = true;
					
			} else if (col.gameObject.tag == "violetball6") {
					
				StartCoroutine("wronggoalcall");    
					
			}
		} if (violetbal6) {
			// Violet, the last colour, starts completecall. Update writes l6 once complete is set.
			if (col.gameObject.tag == "violetball6") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				 
						
				print ("level6 complete");
				StartCoroutine ("completecall");
			}

		}

//................level7...................
			if (col.gameObject.tag == "ball7") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				Destroy (col.gameObject);
				count++;

			} if (col.gameObject.tag == "falseball7") {
				 StartCoroutine("wronggoalcall");
			}

//................level8.............................

		if (col.gameObject.tag == "ball8") {
			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine("ballgoalsoundcall");
			Destroy (col.gameObject);
			count++;
		}

//..................level9......................
		if (threechbal) {
					// 3chball is a one-ball stage: it moves the target to 4chball without touching
					// any counter.
					if (col.gameObject.tag == "3chball") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						Destroy (col.gameObject);
						threechbal = false;
						fourchbal = true;
					} else if (col.gameObject.tag == "4chball" || col.gameObject.tag == "5chball" || col.gameObject.tag == "6chball") {

						StartCoroutine ("wronggoalcall");

					}
			}

		if (fourchbal) {

					// Update moves the target to 5chball when count reaches 2. Until then, 5chball
					// and 6chball are wrong goals.
					if (col.gameObject.tag == "4chball") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);

						count++;
						 
					} else if (col.gameObject.tag == "5chball" || col.gameObject.tag == "6chball") {

						StartCoroutine("wronggoalcall");

					}
			}

		if (fivechbal) {
					if (col.gameObject.tag == "5chball") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						Destroy (col.gameObject);
						count1++;
					} else if (col.gameObject.tag == "6chball") {

						StartCoroutine("wronggoalcall");

					}
			}

		if (sixchbal) {
					// Each 6chball raises count2, and Update completes level 9 at 2.
					if (col.gameObject.tag == "6chball") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count2++;
					}
			
			}

//................level10......................

		if (col.gameObject.tag == "lightballs") {
			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			Destroy (col.gameObject);
			count++;
		} if (col.gameObject.tag == "darkballs") {
			StartCoroutine("wronggoalcall");
		}



//......................level11.........................

			if (b1) {
					// Like level 5, each correct ball sets the next flag, and the following if
					// sees the same collision, which matches none of its tags.
					if (col.gameObject.tag == "1") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						Destroy (col.gameObject);
						b1 = false;
						b2 = true;
					} else if (col.gameObject.tag == "2" || col.gameObject.tag == "3" || col.gameObject.tag == "4" || col.gameObject.tag == "5" || col.gameObject.tag == "6" || col.gameObject.tag == "7") {

						StartCoroutine("wronggoalcall");

					}
			}

			if (b2) {
					if (col.gameObject.tag == "2") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						b2 = false;
						b3 = true;
					} else if (col.gameObject.tag == "3" || col.gameObject.tag == "4" || col.gameObject.tag == "5" || col.gameObject.tag == "6" || col.gameObject.tag == "7") {

						StartCoroutine("wronggoalcall");

					}
			}

			if (b3) {
					if (col.gameObject.tag == "3") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						b3 = false;
						b4 = true;

					} else if (col.gameObject.tag == "4" || col.gameObject.tag == "5" || col.gameObject.tag == "6" || col.gameObject.tag == "7") {

						StartCoroutine ("wronggoalcall");
					}
			}
			if (b4) {
					if (col.gameObject.tag == "4") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						b4 = false;
						b5 = true;
					} else if (col.gameObject.tag == "5" || col.gameObject.tag == "6" || col.gameObject.tag == "7") {
						StartCoroutine("wronggoalcall");

					}
			}
			if (b5) {
					if (col.gameObject.tag == "5") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						b5 = false;
						b6 = true;
					} else if (col.gameObject.tag == "6" || col.gameObject.tag == "7") {

						StartCoroutine("wronggoalcall");

					}
			}
			if (b6) {
					if (col.gameObject.tag == "6") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						b6 = false;
						b7 = true;
					} else if (col.gameObject.tag == "7") {
						 StartCoroutine("wronggoalcall");
					}
			}
			if (b7) {
					// Tag "7" starts completecall, and Update writes l11 once complete is set.
					if (col.gameObject.tag == "7") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						
						print ("level6 complete");
						StartCoroutine ("completecall");
					}
			
			}


//..................level12.................................
			if (bal12) {
					// Before the switch, a queenball goal fails the level. Update makes queenball
					// the target after six ball12 goals.
					if (col.gameObject.tag == "ball12") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "queenball") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (queenbal) {
					// The queenball starts completecall once it is the target.
					if (col.gameObject.tag == "queenball") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						StartCoroutine ("completecall");
					}

			}

//...........................level13.......................
			if (chbal6) {
					// chball6 goals raise count. A lower-numbered ball arriving early fails the
					// level.
					if (col.gameObject.tag == "chball6") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "chball5" || col.gameObject.tag == "chball4" || col.gameObject.tag == "chball3") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (chbal5) {
					if (col.gameObject.tag == "chball5") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");

						Destroy (col.gameObject);
						count1++;
					} else if (col.gameObject.tag == "chball4" || col.gameObject.tag == "chball3") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (chbal4) {
					if (col.gameObject.tag == "chball4") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");

						Destroy (col.gameObject);
						count2++;
					} else if (col.gameObject.tag == "chball3") {
						StartCoroutine("wronggoalcall");

					}
			}
			if (chbal3) {
					// chball3 is the final stage and starts completecall.
					if (col.gameObject.tag == "chball3") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");

						StartCoroutine ("completecall");
					}
			}
//............................level14......................
			if (col.gameObject.tag == "lightballs14") {
				StartCoroutine("wronggoalcall");
			}
			if (col.gameObject.tag == "darkballs14") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");

				Destroy (col.gameObject);
				count++;
			}

//.......................level15................///
			if (col.gameObject.tag == "wrongballs15") {
				 StartCoroutine("wronggoalcall");
			}
			if (col.gameObject.tag == "yellowballs15") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");

				Destroy (col.gameObject);
				count++;
			}

//................level16........................///

			if (nbal1) {
					// Level 16 works like level 11, with tags n1 to n7.
					if (col.gameObject.tag == "n1") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");

						Destroy (col.gameObject);
						nbal1 = false;
						nbal2 = true;
					} else if (col.gameObject.tag == "n2" || col.gameObject.tag == "n3" || col.gameObject.tag == "n4" || col.gameObject.tag == "n5" || col.gameObject.tag == "n6" || col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal2) {
					if (col.gameObject.tag == "n2") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						nbal2 = false;
						nbal3 = true;
					} else if (col.gameObject.tag == "n3" || col.gameObject.tag == "n4" || col.gameObject.tag == "n5" || col.gameObject.tag == "n6" || col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal3) {
					if (col.gameObject.tag == "n3") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						nbal3 = false;
						nbal4 = true;
					} else if (col.gameObject.tag == "n4" || col.gameObject.tag == "n5" || col.gameObject.tag == "n6" || col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal4) {
					if (col.gameObject.tag == "n4") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						nbal4 = false;
						nbal5 = true;
					} else if (col.gameObject.tag == "n5" || col.gameObject.tag == "n6" || col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal5) {
					if (col.gameObject.tag == "n5") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						nbal5 = false;
						nbal6 = true;
					} else if (col.gameObject.tag == "n6" || col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal6) {
					if (col.gameObject.tag == "n6") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						nbal6 = false;
						nbal7 = true;
					} else if (col.gameObject.tag == "n7") {
						StartCoroutine("wronggoalcall");
					}
			}
			if (nbal7) {
					// n7 starts completecall, and Update writes l16 once complete is set.
					if (col.gameObject.tag == "n7") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");

						print ("level6 complete");
						StartCoroutine ("completecall");
					}
			
			}

//............................level17.......................
			if (col.gameObject.tag == "balls17") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				Destroy (col.gameObject);
				count++;
			}
			if (col.gameObject.tag == "footballs") {
				 StartCoroutine("wronggoalcall");
			}

//..................level18..........................
			if (lightbal18) {
					// Light balls go into count, and a dark ball arriving before the switch fails
					// the level.
					if (col.gameObject.tag == "lightballs18") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine("ballgoalsoundcall");
						Destroy (col.gameObject);
						count++;
					} else if (col.gameObject.tag == "darkballs18") {
						 StartCoroutine("wronggoalcall");
					}
			}
			if (darkbal18) {
					if (col.gameObject.tag == "darkballs18") {
						gameObject.GetComponent<AudioSource> ().enabled = true;
						StartCoroutine ("ballgoalsoundcall");
						Destroy (col.gameObject);
						count1++;
					}
			}
//...................level19.........................
			if (col.gameObject.tag == "balls19") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine ("ballgoalsoundcall");
				Destroy (col.gameObject);
				count++;
			}
//..................level20...............................
			if (col.gameObject.tag == "wrongball20") {
				StartCoroutine("wronggoalcall");
			}
			if (col.gameObject.tag == "bballs") {
				gameObject.GetComponent<AudioSource> ().enabled = true;
				StartCoroutine("ballgoalsoundcall");
				Destroy (col.gameObject);
				count++;
			}




		// A Player object reaching the goal counts as a fall: the fall sound turns on, and
		// playerfallcall fails the level 1.5 s later.
		if (col.gameObject.tag == "Player") {
			playerfallsound.SetActive(true);
             StartCoroutine("playerfallcall");

		}





		// Point balls are not destroyed. Each one is moved back to the position of the scene
		// object named ball2 (ball3 and so on for the others) so it can be scored again, and its
		// label flashes for 1.5 s. Such an object must be active in the scene for GameObject.Find
		// to return it.
		if (col.gameObject.tag == "point2") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball2").transform.position;
			point2txt.SetActive (true);
			StartCoroutine("textcall");
			point += 2;
		}


		// Worth 3 points, and the ball returns to the position of ball3.
		if (col.gameObject.tag == "point3") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball3").transform.position;
			point3txt.SetActive (true);
			StartCoroutine("textcall");
			point += 3;
		}
		// Worth 4 points, and the ball returns to the position of ball4.
		if (col.gameObject.tag == "point4") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball4").transform.position;
			point4txt.SetActive (true);
			StartCoroutine("textcall");
			point+=4;
		}
		// Worth 5 points, and the ball returns to the position of ball5.
		if (col.gameObject.tag == "point5") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball5").transform.position;
			point5txt.SetActive (true);
			StartCoroutine("textcall");
			point+=5;
		}
		// Worth 6 points, and the ball returns to the position of ball6.
		if (col.gameObject.tag == "point6") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball6").transform.position;
			point6txt.SetActive (true);
			StartCoroutine("textcall");
			point+=6;
		}
		// Worth 7 points, the largest step, and the ball returns to the position of ball7.
		if (col.gameObject.tag == "point7") {

			gameObject.GetComponent<AudioSource> ().enabled = true;
			StartCoroutine ("ballgoalsoundcall");
			col.gameObject.transform.position = GameObject.Find ("ball7").transform.position;
			point7txt.SetActive (true);
			StartCoroutine("textcall");
			point+=7;
		}

	}


	/// <summary>
	/// Each call hides all six labels after 1.5 s. With two goals 1 s apart, the first call also
	/// hides the second label 0.5 s after it appeared.
	/// </summary>
	IEnumerator textcall(){

		yield return new WaitForSeconds (1.5f);
		point2txt.SetActive (false);
		point3txt.SetActive (false);
		point4txt.SetActive (false);
		point5txt.SetActive (false);
		point6txt.SetActive (false);
		point7txt.SetActive (false);

	}
	/// <summary>
	/// failcount rises at once, and fail is set 1.5 s later so goaltext can be seen; Update then
	/// loads failcomplete. WaitForSeconds uses scaled time, so at the paused timeScale of 0.01 this
	/// wait lasts 150 real seconds.
	/// </summary>
	IEnumerator wronggoalcall(){

		goaltext.SetActive (true);
		failcount++;
		yield return new WaitForSeconds (1.5f);
		fail = true;
	}
	/// <summary>
	/// Shows the win text and sound, then sets the static complete after 4.5 s. Update then scores
	/// the win, writes the unlock key and loads failcomplete.
	/// </summary>
	IEnumerator completecall(){
		
		completetext.SetActive (true);
		completesound.SetActive (true);
		yield return new WaitForSeconds (4.5f);
		complete = true;
	}
	/// <summary>
	/// Unlike wronggoalcall, this raises failcount only after the 1.5 s wait.
	/// </summary>
	IEnumerator playerfallcall(){
		failtext.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		failcount++;
		fail = true;
	}
	/// <summary>
	/// Each goal turns the source on again and starts its own timer, so the earliest pending timer
	/// is the one that turns it off.
	/// </summary>
	IEnumerator ballgoalsoundcall(){
		
		yield return new WaitForSeconds (2.5f);
		gameObject.GetComponent<AudioSource>().enabled = false;

	}

	/// <summary>
	/// Reloads the current scene. Awake in the new scene resets timeScale, fail and complete, but
	/// failcount carries over.
	/// </summary>
	public void restart(){

		Application.LoadLevel (Application.loadedLevel);

		AudioListener.volume = 1;
		settingpanel.SetActive (false);

	}

	/// <summary>
	/// Undoes pause by restoring normal speed, hiding both panels and bringing the sound back.
	/// </summary>
	public void resume(){
		
		Time.timeScale = 1;

		pausepanel.SetActive (false);
		settingpanel.SetActive (false);
		AudioListener.volume = 1;
	}

	public void home(){
		Application.LoadLevel ("loading");
		// The mute from pause is undone here too, or the menu would stay silent.
		AudioListener.volume = 1;
	}

	/// <summary>
	/// timeScale is set to 0.01 rather than 0, so physics and coroutine timers slow to a hundredth
	/// of their speed instead of stopping. The volume set to 0 here is set back by resume, restart
	/// and home.
	/// </summary>
	public void pause(){
		ADManager.Paused ();
		Time.timeScale = 0.01f;

		pausepanel.SetActive (true);
		AudioListener.volume = 0;
	}

	/// <summary>
	/// Shows the hint panel of each active level root. hintclose hides all 30 at once, so it needs
	/// no level check.
	/// </summary>
	public void hint(){
		ADManager.Paused ();
		if (level1.activeInHierarchy) {
			hint1.SetActive (true);
		}
		if (level2.activeInHierarchy) {
			hint2.SetActive (true);
		}
		if (level3.activeInHierarchy) {
			hint3.SetActive (true);
		}
		if (level4.activeInHierarchy) {
			hint4.SetActive (true);
		}
		if (level5.activeInHierarchy) {
			hint5.SetActive (true);
		}
		if (level6.activeInHierarchy) {
			hint6.SetActive (true);
		}
		if (level7.activeInHierarchy) {
			hint7.SetActive (true);
		}
		if (level8.activeInHierarchy) {
			hint8.SetActive (true);
		}
		if (level9.activeInHierarchy) {
			hint9.SetActive (true);
		}
		if (level10.activeInHierarchy) {
			hint10.SetActive (true);
		}
		if (level11.activeInHierarchy) {
			hint11.SetActive (true);
		}
		if (level12.activeInHierarchy) {
			hint12.SetActive (true);
		}
		if (level13.activeInHierarchy) {
			hint13.SetActive (true);
		}
		if (level14.activeInHierarchy) {
			hint14.SetActive (true);
		}
		if (level15.activeInHierarchy) {
			hint15.SetActive (true);
		}
		if (level16.activeInHierarchy) {
			hint16.SetActive (true);
		}
		if (level17.activeInHierarchy) {
			hint17.SetActive (true);
		}
		if (level18.activeInHierarchy) {
			hint18.SetActive (true);
		}
		if (level19.activeInHierarchy) {
			hint19.SetActive (true);
		}
		if (level20.activeInHierarchy) {
			hint20.SetActive (true);
		}
		if (level21.activeInHierarchy) {
			hint21.SetActive (true);
		}
		if (level22.activeInHierarchy) {
			hint22.SetActive (true);
		}
		if (level23.activeInHierarchy) {
			hint23.SetActive (true);
		}
		if (level24.activeInHierarchy) {
			hint24.SetActive (true);
		}
		if (level25.activeInHierarchy) {
			hint25.SetActive (true);
		}
		if (level26.activeInHierarchy) {
			hint26.SetActive (true);
		}
		if (level27.activeInHierarchy) {
			hint27.SetActive (true);
		}
		if (level28.activeInHierarchy) {
			hint28.SetActive (true);
		}
		if (level29.activeInHierarchy) {
			hint29.SetActive (true);
		}
		if (level30.activeInHierarchy) {
			hint30.SetActive (true);
		}

	}
	public void hintclose(){
		hint1.SetActive (false);
		hint2.SetActive (false);
		hint3.SetActive (false);
		hint4.SetActive (false);
		hint5.SetActive (false);
		hint6.SetActive (false);
		hint7.SetActive (false);
		hint8.SetActive (false);
		hint9.SetActive (false);
		hint10.SetActive (false);
		hint11.SetActive (false);
		hint12.SetActive (false);
		hint13.SetActive (false);
		hint14.SetActive (false);
		hint15.SetActive (false);
		hint16.SetActive (false);
		hint17.SetActive (false);
		hint18.SetActive (false);
		hint19.SetActive (false);
		hint20.SetActive (false);
		hint21.SetActive (false);
		hint22.SetActive (false);
		hint23.SetActive (false);
		hint24.SetActive (false);
		hint25.SetActive (false);
		hint26.SetActive (false);
		hint27.SetActive (false);
		hint28.SetActive (false);
		hint29.SetActive (false);
		hint30.SetActive (false);

	}

	/// <summary>
	/// Each of the three steering methods shows its own marker and sets both RCC_Settings flags, so
	/// at most one of accelerometer and steering wheel is on.
	/// </summary>
	public void tilt(){
		tbtn.SetActive (true);
		sbtn.SetActive (false);
		bbtn.SetActive (false);
		RCC_Settings.Instance.useAccelerometerForSteering=true;
		RCC_Settings.Instance.useSteeringWheelForSteering=false;
	}

	/// <summary>
	/// Button steering turns both the accelerometer and the steering wheel off.
	/// </summary>
	public void uibtn(){
		tbtn.SetActive (false);
		sbtn.SetActive (false);
		bbtn.SetActive (true);
		RCC_Settings.Instance.useAccelerometerForSteering=false;
		RCC_Settings.Instance.useSteeringWheelForSteering=false;
	}
	public void steering(){
		tbtn.SetActive (false);
		sbtn.SetActive (true);
		bbtn.SetActive (false);
		RCC_Settings.Instance.useAccelerometerForSteering=false;
		RCC_Settings.Instance.useSteeringWheelForSteering=true;
	}

	/// <summary>
	/// Only opens the panel; resume and restart close it.
	/// </summary>
	public void settingpanelfunction(){
		settingpanel.SetActive (true);
	}




	/// <summary>
	/// Flips the global listener volume between 0 and 1 and swaps the icons. Any other volume
	/// matches neither branch, and the call does nothing.
	/// </summary>
	public  void ToggleMusic()
	{	
		if (AudioListener.volume == 0) {
			
			AudioListener.volume = 1;
			sound.SetActive (true);
			mute.SetActive (false);

		} else if (AudioListener.volume == 1) {

			AudioListener.volume = 0;
			mute.SetActive (true);
			sound.SetActive (false);
		}

	}
/// <summary>
/// Static like complete, so Update and the coroutines share it. Awake clears it for each new scene.
/// </summary>
public static bool fail=false;

}
