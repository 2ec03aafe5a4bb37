/*
 * Drives a level-and-weapon selection screen: it shows which levels are locked from saved flags,
 * lets the player pick a level and fills its seven text fields, unlocks levels and buys four paid
 * guns with coins, and loads other scenes. Gun ownership lives in PlayerPrefs: the purchase
 * methods write the key, and Update polls those keys every frame, switching the matching gun to
 * its owned look and counting it once in WeaponCounter. Dialogs follow a shared pattern: opening
 * one activates panel3 and hides the first child of the "lifebar"-tagged object, and closing
 * restores panel2 or panel1 and that child. Coin changes and reveal animations run as coroutines
 * started by their name as a string, so those method names must stay in step with the
 * StartCoroutine calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;  
using System.Collections.Generic;
using MoreMountains.CorgiEngine;  




public class SelectionScene : MonoBehaviour
{

  
    public GameObject content;
    public GameObject backgroundMove;
    public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject notenoughcoins;
	public GameObject successfullyBoughtmessage;
	public GameObject playbutton;



	public GameObject dialogPurchaseGun2;
	public GameObject TextGun2;
	public GameObject gun2btn;
	public GameObject GlowGun2;

	public GameObject dialogPurchaseGun3;
	public GameObject TextGun3;
	public GameObject gun3btn;
	public GameObject GlowGun3;

	public GameObject dialogPurchaseGun4;
	public GameObject TextGun4;
    public GameObject gun4btn;
	public GameObject GlowGun4;


	public GameObject dialogPurchaseGun5;
	public GameObject TextGun5;
	public GameObject gun5btn;
	public GameObject GlowGun5;


	public GameObject dialogUnlockLevel;
	public GameObject dialogUnlockLevelSuccess;
	public GameObject dialogUnlockLevelWatchVideo;

	public GameObject healthanimation1;
	public GameObject healthanimation2;
	public GameObject healthanimation3;

	public GameObject healthanimfinal;
	public GameObject playbuttonpress;


	public GameObject AnimGun2_1;
	public GameObject AnimGun2_2;
	public GameObject AnimGun2_3;
	public GameObject AnimGun2_4;
	public GameObject AnimGun2_5;
	public GameObject AnimGun2_6;
	public GameObject AnimGun2_7;

	public GameObject AnimGun3_1;
	public GameObject AnimGun3_2;
	public GameObject AnimGun3_3;
	public GameObject AnimGun3_4;
	public GameObject AnimGun3_5;
	public GameObject AnimGun3_6;
	public GameObject AnimGun3_7;

	public GameObject AnimGun4_1;
	public GameObject AnimGun4_2;
	public GameObject AnimGun4_3;
	public GameObject AnimGun4_4;
	public GameObject AnimGun4_5;
	public GameObject AnimGun4_6;
	public GameObject AnimGun4_7;

	public GameObject Gun1Dialog;
	public GameObject Gun2Dialog;
	public GameObject Gun3Dialog;
	public GameObject Gun4Dialog;
	public GameObject Gun5Dialog;

	public GameObject equipped1;
	public GameObject equipped2;
	public GameObject equipped3;
	public GameObject equipped4;
	public GameObject equipped5;

	public GameObject gunbuybtn2;
	public GameObject gunbuybtn3;
	public GameObject gunbuybtn4;
	public GameObject gunbuybtn5;

	public GameObject pricebox2;
	public GameObject pricebox3;
	public GameObject pricebox4;
	public GameObject pricebox5;

	/// <summary>
	/// Guard flags that let each owned gun add to WeaponCounter only once. Start resets them to
	/// true, so the count is rebuilt on every load of this scene.
	/// </summary>
	private static  bool  gun2buy=true;
	private static  bool  gun3buy=true;
	private static  bool  gun4buy=true;
	private static  bool  gun5buy=true;


	/// <summary>
	/// Kept as a field rather than a local because levelunlockPrice reads it 0.1 s after
	/// unlockLevels has returned.
	/// </summary>
	private int LevelPrice;

	/// <summary>
	/// 1-based number of the level last picked in levelseSelected. unlockLevels builds the Lock and
	/// Level keys from it and indexes levels with it minus one.
	/// </summary>
	public int in_levelslct;

	/// <summary>
	/// These are static, so they outlive this scene. Update sets them true for owned guns, and no
	/// shown code sets them back to false.
	/// </summary>
	public static bool pistolbuy=false;
	public static bool shootgunbuy=false;
	public static bool sniperbuy=false;
	public static bool sniperbuy2=false;

	/// <summary>
	/// Start sets this to 5 and Update adds one for each owned paid gun. For example, owning Gun2
	/// and Gun4 gives 7 after the first frame.
	/// </summary>
	public static int WeaponCounter=0; 



	public Sprite[] lockedsprite;

	public GameObject Loading;
	public GameObject AddLoading;
 
    public GameObject missionObjectiveScrren;

	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject Text5;
	public GameObject Text6;
	public GameObject Text7;


	public GameObject startbtn;
	public GameObject unlockbtn;
	public GameObject bullet;
	public GameObject lockscreen;
	public GameObject[] levelpositions;

	/// <summary>
	/// The levels scriptables
	/// </summary>
	[Space(15)]
	public LevelManager[] levels;

	/// <summary>
	/// Index into levels, read from the saved currentLevel key. A missing key reads as 0, so
	/// levels[0] is used.
	/// </summary>
	int currentLevels;




	Text currentText;

	CustomContoller instance;
	void Start()
	{
		// Re-enables the play button that Playbtn disables, because each fresh load of the scene
		// starts here.
		playbuttonpress.GetComponent<Button>().enabled=true;

		in_levelslct = 0;
		gun2buy = true;
		gun3buy = true;
		gun4buy = true;
		gun5buy = true;

		WeaponCounter = 5;

		print("bonus " + PlayerPrefs.GetInt("levelbonus"));



	
		// Each level from 1 to TotalLevels needs a scene object named Lock{i} that has an Image.
		// GameObject.Find returns null for a missing name, and GetComponent then throws. The loop
		// uses the TotalLevels value GameManager holds on entry; levels.Length is assigned to it
		// further down.
		for (int i = 1; i <= GameManager.Instance.TotalLevels; i++)
		{
			print("Level"+i+ "Locked:" + PlayerPreFX.GetBool("Level" + i + "Locked"));
			if (PlayerPreFX.GetBool("Level" + i + "Locked")==true)
			{
				GameObject.Find("Lock" + i).GetComponent<Image>().enabled=true;
			}

			else
			{
				print("value  of  "+i);
				GameObject.Find("Lock" + i).GetComponent<Image>().enabled = false;
		
			}
		}



		// A timeScale of 1 lets the WaitForSeconds calls in this class's coroutines advance; at 0
		// they would never finish.
		Time.timeScale = 1;
		GameManager.Instance.isGamePaused = false;


		currentLevels = PlayerPrefs.GetInt("currentLevel");

		if (GameManager.Instance.isLog)
		{
			Debug.Log("currentLevl: " + currentLevels);
		}


		GameManager.Instance.TotalLevels = levels.Length;
		print("Total Game Levels" + GameManager.Instance.TotalLevels);
		// currentLevels must be below levels.Length, or this index throws.
		LevelManager.Instance.currentLevel = levels[currentLevels];

		if (GameManager.Instance.isMusic)
		{
			SoundManager.Instance.playMusic();
		}

		else

		{
			SoundManager.Instance.stopMusic();
		}



	}



	void showAd()
	{
		
	}

	void hideLoading()
{
	AddLoading.SetActive(false);
}

	void Update()
	{
		
		// Ownership is read every frame, so the PlayerPrefs write in PurchaseDialogGun2 shows up
		// as the equipped state on the next frame without any direct call.
		if (PlayerPrefs.GetInt(AppConstants.Gun2)==1)
		{
			equipped2.SetActive(true);
			gunbuybtn2.SetActive(false);
			pricebox2.SetActive(false);
			GlowGun2.SetActive(true);
			gun2btn.GetComponent<Button>().enabled = false;
			pistolbuy = true;
			if(gun2buy==true)
			{
				WeaponCounter++;
				gun2buy = false;
			}

		}

		// Same pattern for Gun3: show equipped, hide the buy button and price box, disable the
		// select button, set the static marker and count the gun once.
		if (PlayerPrefs.GetInt(AppConstants.Gun3)==1)
		{
			equipped3.SetActive(true);
			gunbuybtn3.SetActive(false);
			pricebox3.SetActive(false);
			gun3btn.GetComponent<Button>().enabled = false;
			shootgunbuy = true;
			if(gun3buy==true)
			{

				WeaponCounter++;
				gun3buy = false;
			}

		}

		if (PlayerPrefs.GetInt(AppConstants.Gun4)==1)
		{
			equipped4.SetActive(true);
			gunbuybtn4.SetActive(false);
			pricebox4.SetActive(false);
			gun4btn.GetComponent<Button>().enabled = false;
			sniperbuy = true;


			if(gun4buy==true)
			{
				WeaponCounter++;
				gun4buy = false;
			}

		}
		// Same pattern for Gun5, with sniperbuy2 as its static marker.
		if (PlayerPrefs.GetInt(AppConstants.Gun5) == 1)
		{
			equipped5.SetActive(true);
			gunbuybtn5.SetActive(false);
			pricebox5.SetActive(false);
			sniperbuy2 = true;


			if(gun5buy==true)
			{
				WeaponCounter++;
				gun5buy = false;
			}

		}
       
        
	}

	/// <summary>
	/// Takes a 1-based level number. It moves the GlowImage2 highlight under the Level{i} object at
	/// local offset (0,7,0), sets the start button and lock screen from level i's saved lock flag,
	/// then loads levels[i-1] into the seven Text fields.
	/// </summary>
	public void levelseSelected(int i)
	{
		in_levelslct = i;
		GameObject.Find("GlowImage2").transform.parent = GameObject.Find("Level" + i).transform;
		GameObject.Find("GlowImage2").transform.localPosition = new Vector3(0f,7f, 0f);
		GameObject.Find("GlowImage2").GetComponent<Image>().enabled = true;

		// The body reads only i, so every pass makes the same choice. For an unlocked level 3,
		// each pass enables start and sets GameManager.currentLevel and levelNumber to 2.
		for (int i1 = 1; i1 <= GameManager.Instance.TotalLevels; i1++)
		{
			print("Level" + i + "Locked:" + PlayerPreFX.GetBool("Level" + i + "Locked"));
			if (PlayerPreFX.GetBool("Level" + i + "Locked") == true)
			{

				

    		  startbtn.GetComponent<Button>().interactable = false;

                   
              lockscreen.SetActive(true);

   

			}

			else
			{
				startbtn.GetComponent<Button>().interactable = true;
                  
				bullet.SetActive(false);
                Text7.SetActive(false);
                lockscreen.SetActive(false);

				print(i);
				if (GameManager.Instance.isMusic)
				{
					GameObject.Find("ClickBtnSound").GetComponent<AudioSource>().Play();
				}
                
				print("Level selected  " + i);

				GameManager.Instance.currentLevel = i - 1;
				LevelManager.Instance.levelNumber = i - 1;
			}

		}

		// i must be between 1 and levels.Length; i = 0 gives index -1 and throws.
		LevelManager.Instance.currentLevel = levels[i - 1];

		Text1.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text1;
		Text2.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text2;
		Text3.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text3;
		Text4.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text4;
		Text5.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text5;
		Text6.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text6;
		// Text7 shows the unlock price, and unlockLevels parses this same string as an int.
		Text7.GetComponent<Text>().text = LevelManager.Instance.currentLevel.text7;

	}




	public void homeButtonPressed()
	{
		// Application.LoadLevel switches scenes by name, so the name must be listed in the build
		// settings.
		Application.LoadLevel("MainMenu");
	}

	public void selectBtnPressed()
	{
	
		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
		}

     	Loading.SetActive(true);



	}

	public void CloseObjectiveBtnPressed()
	{
		// Disables the AudioSource on the object named objective as its screen closes.
		GameObject.Find("objective").GetComponent<AudioSource>().enabled = false;

		missionObjectiveScrren.SetActive(false);
	}



	public void backBtnPressed()
	{

		Application.LoadLevel("MissionSelection");
	}

	public void levelSelection()
	{
		
		// Writes back the index read in Start; no shown code changes currentLevels in between.
		PlayerPrefs.SetInt("currentLevel", currentLevels);
		if (GameManager.Instance.isLog)
		{
			Debug.Log("currentLevl1: " + currentLevels);
		}
	}

	public void ExitGame()
	{
		Application.Quit();
	}


	//--level Loading
	public void backlevel()
	{
		Application.LoadLevel("MainMenu");

		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
		}

	}

	public void nextBtnPressed1()
	{
		Handheld.Vibrate();
		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
		}
		print("Next");



		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("ClickBtnSound").GetComponent<AudioSource>().Play();
		}
		// Slides content left over 0.5 s. Screen.width/960 is integer division, so the step is 450
		// plus a whole number. A width of 1920 gives 452, 1280 gives 451, and anything below 960
		// gives 450. When music is on, both click sources play.
		iTween.MoveTo(content, iTween.Hash("x", content.transform.position.x - ((Screen.width/960)+450), "time", 0.5f, "easeType", iTween.EaseType.linear));
	}
	public void PrevBtnPressed1()
	{
		Handheld.Vibrate();
		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
		}

		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("ClickBtnSound").GetComponent<AudioSource>().Play();
		}

		// Mirror of nextBtnPressed1: the same distance, moved to the right.
		iTween.MoveTo(content, iTween.Hash("x", content.transform.position.x + ((Screen.width/960)+450), "time", 0.5f, "easeType", iTween.EaseType.linear));
	}

	public void panel2Closed()
	{
		panel2.SetActive(false);
		panel1.SetActive(true);
	}

	public void Playbtn()
	{

		if (GameManager.Instance.isMusic)
		{
			GameObject.Find("click").GetComponent<AudioSource>().Play();
		}


		// Disabling the Button component stops further clicks until Start re-enables it on the
		// next load.
		playbuttonpress.GetComponent<Button>().enabled = false;

		// GameStart waits about one frame, then shows Loading.
		StartCoroutine("GameStart");


	}

	/// <summary>
	/// Price gate for Gun2. With 1000 coins or more it opens the confirm dialog; with less it shows
	/// notenoughcoins. Both paths hide the lifebar child and swap panel2 for panel3. The 1000
	/// equals the 100 steps of 10 in GunPurchase2.
	/// </summary>
	public void pistol()
	{
		panel2.SetActive(false);
		panel3.SetActive(true);
		if(GameManager.Instance.GetCoin()>=1000)
		{
		      print("Do you Really Want to Buy  ?");
		      GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
		      dialogPurchaseGun2.SetActive(true);
		}
		else
		{
		      GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
		      print("No enough coins");
		      notenoughcoins.SetActive(true);
		}
    }

	/// <summary>
	/// Same gate at 2000, which matches GunPurchase3's 100 steps of 20.
	/// </summary>
	public void Shotgun()
	{
		panel2.SetActive(false);
		panel3.SetActive(true);
		if (GameManager.Instance.GetCoin() >= 2000)
		{
			print("Do you Really Want to Buy  ?");
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			dialogPurchaseGun3.SetActive(true);
		}
		else
		{
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			print("No enough coins");
			notenoughcoins.SetActive(true);
		}
    }

	/// <summary>
	/// Same gate at 3000, which matches GunPurchase4's 100 steps of 30.
	/// </summary>
	public void sniper()
	{
		panel2.SetActive(false);
		panel3.SetActive(true);
		if (GameManager.Instance.GetCoin() >= 3000)
		{
			print("Do you Really Want to Buy  ?");
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			dialogPurchaseGun4.SetActive(true);
		}
		else
		{
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			print("No enough coins");
			notenoughcoins.SetActive(true);
		}
    }

	/// <summary>
	/// Same gate at 4000, which matches GunPurchase5's 100 steps of 40.
	/// </summary>
	public void sniper2()
	{
		panel2.SetActive(false);
		panel3.SetActive(true);
		if (GameManager.Instance.GetCoin() >= 4000)
		{
			print("Do you Really Want to Buy  ?");
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			dialogPurchaseGun5.SetActive(true);
		}
		else
		{
			GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
			print("No enough coins");
			notenoughcoins.SetActive(true);
		}
	}


	/// <summary>
	/// Opens the first child of the storeCanvas-tagged object and hides both panels and the
	/// shortfall dialog. panel3 and the lifebar child stay as the price gate left them.
	/// </summary>
	public void GoToStore()
	{
		GameObject.FindWithTag("storeCanvas").transform.GetChild(0).gameObject.SetActive(true);
		panel1.SetActive(false);
		panel2.SetActive(false);
		notenoughcoins.SetActive(false);
	}


	/// <summary>
	/// Closes whichever confirm dialog is open by deactivating all four, then restores panel2 and
	/// the lifebar child.
	/// </summary>
	public void PurchaseDialogClose()
	{
		dialogPurchaseGun2.SetActive(false);
		dialogPurchaseGun3.SetActive(false);
		dialogPurchaseGun4.SetActive(false);
		dialogPurchaseGun5.SetActive(false);
		panel3.SetActive(false);
		panel2.SetActive(true);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);
	}

	public void notenoughcoinsDialogClose()
	{
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);
		notenoughcoins.SetActive(false);
		panel2.SetActive(true);
		panel3.SetActive(false);
	}

	/// <summary>
	/// Confirm handler. It starts the spread-out coin change and the delayed reveal, and marks the
	/// gun equipped in its label and glow. It then saves ownership under AppConstants.Gun2 so
	/// Update picks it up, and shows the success message that AfterSuccessfullyBoughtMessage hides
	/// after 2.3 s. The coin total is checked only in pistol(), not here.
	/// </summary>
	public void PurchaseDialogGun2()
	{
		StartCoroutine("GunPurchase2");
		StartCoroutine("GunPurchase2Anim");
		TextGun2.GetComponent<Text>().text="Equipped";
		GlowGun2.SetActive(true);

		print("You have Successfully Purchased Gun2");
		PlayerPrefs.SetInt(AppConstants.Gun2, 1);

		dialogPurchaseGun2.SetActive(false);
		successfullyBoughtmessage.SetActive(true);
		StartCoroutine("AfterSuccessfullyBoughtMessage");

	}

	public void PurchaseDialogGun3()
	{
		StartCoroutine("GunPurchase3");
		StartCoroutine("GunPurchase3Anim");
		TextGun3.GetComponent<Text>().text="Equipped";
		GlowGun3.SetActive(true);
		print("You have Successfully Purchased Gun3");
		PlayerPrefs.SetInt(AppConstants.Gun3, 1);
		dialogPurchaseGun3.SetActive(false);


		successfullyBoughtmessage.SetActive(true);
		StartCoroutine("AfterSuccessfullyBoughtMessage");





	}

	public void PurchaseDialogGun4()
	{
		StartCoroutine("GunPurchase4");
		StartCoroutine("GunPurchase4Anim");
		TextGun4.GetComponent<Text>().text="Equipped";
		GlowGun4.SetActive(true);
		print("You have Successfully Purchased Gun3");
		PlayerPrefs.SetInt(AppConstants.Gun4, 1);
		dialogPurchaseGun4.SetActive(false);
	

		successfullyBoughtmessage.SetActive(true);
		StartCoroutine("AfterSuccessfullyBoughtMessage");


		


    }

	/// <summary>
	/// Gun5 has no reveal coroutine or label change here; its equipped look comes from Update once
	/// the key is saved.
	/// </summary>
	public void PurchaseDialogGun5()
	{
		StartCoroutine("GunPurchase5");
		print("You have Successfully Purchased Gun4");
		PlayerPrefs.SetInt(AppConstants.Gun5, 1);
		dialogPurchaseGun5.SetActive(false);
	

		successfullyBoughtmessage.SetActive(true);
		StartCoroutine("AfterSuccessfullyBoughtMessage");



	}

    /// <summary>
    /// The 2.3 s wait ends before the 3 s wait in the reveal coroutines, so the panels are restored
    /// before the animation objects start appearing.
    /// </summary>
    IEnumerator  AfterSuccessfullyBoughtMessage()
	{
		yield return new WaitForSeconds(2.3f);
		successfullyBoughtmessage.SetActive(false);
		panel3.SetActive(false);
		panel2.SetActive(true);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);
	}

	//fake Coins purchase
	public void fakeCoinsAdd()
	{
		StartCoroutine("CoinsAdd");
	}

	/// <summary>
	/// Passes 1 with true to SetCoin 100 times. The 0.0002 s wait is shorter than a frame, so in
	/// practice there is about one step per frame.
	/// </summary>
	IEnumerator CoinsAdd()
	{
		for (int i = 1; i <= 100; i++)
		{
			GameManager.Instance.SetCoin(1, true);
			yield return new WaitForSeconds(0.0002f);
		}
	}




	/// <summary>
	/// Passes 10 with false to SetCoin 100 times, 1000 in total, over about 5 s at 0.05 s per step.
	/// The balance therefore changes step by step instead of all at once.
	/// </summary>
	IEnumerator GunPurchase2()
	{
		for (int i = 1; i <= 100; i++)
		{
			GameManager.Instance.SetCoin(10, false);
			yield return new WaitForSeconds(0.05f);
		}
	}

	/// <summary>
	/// 20 × 100 = 2000, at 0.03 s per step, so about 3 s.
	/// </summary>
	IEnumerator GunPurchase3()
	{
		for (int i = 1; i <= 100; i++)
		{
			GameManager.Instance.SetCoin(20, false);
			yield return new WaitForSeconds(0.03f);
		}
	}

	/// <summary>
	/// 30 × 100 = 3000. The 0.01 s wait is under most frame times, so there is about one step per
	/// frame.
	/// </summary>
	IEnumerator GunPurchase4()
	{
		for (int i = 1; i <= 100; i++)
		{
			GameManager.Instance.SetCoin(30, false);
			yield return new WaitForSeconds(0.01f);
		}
	}
	/// <summary>
	/// 40 × 100 = 4000, paced like GunPurchase4.
	/// </summary>
	IEnumerator GunPurchase5()
	{
		for (int i = 1; i <= 100; i++)
		{
			GameManager.Instance.SetCoin(40, false);
			yield return new WaitForSeconds(0.01f);
		}
	}



	/// <summary>
	/// Opens the unlock dialog for the level stored in in_levelslct and hides the lifebar child.
	/// </summary>
	public void unlockPressbtn()
	{

		print("Level seleccccccccccccccct"+in_levelslct);
		panel3.SetActive(true);
		dialogUnlockLevel.SetActive(true);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(false);
	}

	public void unlockLevels()
	{
		// text7 must hold a plain integer such as 500; int.Parse throws a FormatException on
		// anything else.
		LevelPrice = int.Parse(LevelManager.Instance.currentLevel.text7);

		// Equal coins are enough: a price of 500 with 500 coins takes this branch.
		if (LevelPrice <= GameManager.Instance.GetCoin())
		{
			dialogUnlockLevel.SetActive(false);
			dialogUnlockLevelSuccess.SetActive(true);

			// Two timers start here: the success dialog closes after 1.5 s, and the price is
			// passed to SetCoin after 0.1 s using LevelPrice.
			StartCoroutine("c_unlocklevelSuccess");
			StartCoroutine("levelunlockPrice");

			// Saves the unlock under Level{n}Locked, the same key that Start and levelseSelected
			// read, and hides the Lock{n} image immediately.
			PlayerPreFX.SetBool("Level" + in_levelslct + "Locked", false);
					print("Lock" + in_levelslct);
					GameObject.Find("Lock" + in_levelslct).GetComponent<Image>().enabled = false;
					// Reads the saved flag back and sets the start and unlock buttons, bullet,
					// Text7 and lock screen to match. The body reads only in_levelslct, so each
					// pass repeats the same choice.
					for (int i1 = 1; i1 <= GameManager.Instance.TotalLevels; i1++)
					{
						print("Level" + in_levelslct + "Locked:" + PlayerPreFX.GetBool("Level" + in_levelslct + "Locked"));
						if (PlayerPreFX.GetBool("Level" + in_levelslct + "Locked") == true)
						{



							startbtn.SetActive(false);
							unlockbtn .SetActive(true);
							bullet.SetActive(true);
							Text7.SetActive(true);
							lockscreen.SetActive(true);

						}

						else
						{
				              startbtn.SetActive(true);
							unlockbtn.SetActive(false);
							bullet.SetActive(false);
							Text7.SetActive(false);
							lockscreen.SetActive(false);

							print(in_levelslct);
							if (GameManager.Instance.isMusic)
							{
								GameObject.Find("ClickBtnSound").GetComponent<AudioSource>().Play();
							}

							print("Level selected  " + in_levelslct);

							GameManager.Instance.currentLevel = in_levelslct - 1;
							LevelManager.Instance.levelNumber = in_levelslct - 1;
						}

					}


					// in_levelslct must be at least 1 here, so levelseSelected has to run before
					// an unlock.
					LevelManager.Instance.currentLevel = levels[in_levelslct-1];

		}

		else

		{
			dialogUnlockLevel.SetActive(false);
			// Not enough coins: swaps to the watch-video dialog.
			dialogUnlockLevelWatchVideo.SetActive(true);

		}
    }
	
	public void unlockLevelsDialogOff()
	{
		dialogUnlockLevel.SetActive(false);
		panel1.SetActive(true);
		panel3.SetActive(false);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);

	}

	/// <summary>
	/// 1.5 s after a successful unlock, closes the success dialog and returns to panel1 with the
	/// lifebar child shown.
	/// </summary>
	IEnumerator c_unlocklevelSuccess()
	{
		yield return new WaitForSeconds(1.5f);
		dialogUnlockLevelSuccess.SetActive(false);
		panel1.SetActive(true);
		panel3.SetActive(false);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);
		print("Congratulations");

	}

	public void watchVideoDialogoff()
	{
		dialogUnlockLevelWatchVideo.SetActive(false);
		panel1.SetActive(true);
		panel3.SetActive(false);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);
	}

	/// <summary>
	/// Same close steps as watchVideoDialogoff.
	/// </summary>
	public void watchingvideo()
	{
		dialogUnlockLevelWatchVideo.SetActive(false);
		panel1.SetActive(true);
		panel3.SetActive(false);
		GameObject.FindWithTag("lifebar").transform.GetChild(0).gameObject.SetActive(true);

	}

	IEnumerator levelunlockPrice()
	{
		// Runs 0.1 s after unlockLevels and passes the parsed price to SetCoin with false, the
		// same flag the gun purchases use.
		yield return new WaitForSeconds(0.1f);
		GameManager.Instance.SetCoin(LevelPrice, false);
	}



	IEnumerator GameStart()
	{
		// 0.001 s is below one frame, so Loading appears on about the next frame.
		yield return new WaitForSeconds(0.001f);
		Loading.SetActive(true);
	}



	/// <summary>
	/// After 3 s, turns on seven objects 0.2 s apart, holds the full set for 1 s, then turns them
	/// all off: about 5.2 s from the purchase.
	/// </summary>
	IEnumerator GunPurchase2Anim()
	{
		yield return new WaitForSeconds(3f);
		AnimGun2_1.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_2.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_3.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_4.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_5.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_6.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun2_7.SetActive(true);
		yield return new WaitForSeconds(1f);
		AnimGun2_1.SetActive(false);
		AnimGun2_2.SetActive(false);
		AnimGun2_3.SetActive(false);
		AnimGun2_4.SetActive(false);
		AnimGun2_5.SetActive(false);
		AnimGun2_6.SetActive(false);
		AnimGun2_7.SetActive(false);


	}	
	/// <summary>
	/// Same timing as GunPurchase2Anim, applied to Gun3's seven objects.
	/// </summary>
	IEnumerator GunPurchase3Anim()
	{
		yield return new WaitForSeconds(3f);
		AnimGun3_1.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_2.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_3.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_4.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_5.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_6.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun3_7.SetActive(true);
		yield return new WaitForSeconds(1f);
		AnimGun3_1.SetActive(false);
		AnimGun3_2.SetActive(false);
		AnimGun3_3.SetActive(false);
		AnimGun3_4.SetActive(false);
		AnimGun3_5.SetActive(false);
		AnimGun3_6.SetActive(false);
		AnimGun3_7.SetActive(false);

	}
	/// <summary>
	/// Same timing as GunPurchase2Anim, applied to Gun4's seven objects.
	/// </summary>
	IEnumerator GunPurchase4Anim()
	{
		yield return new WaitForSeconds(3f);
		AnimGun4_1.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_2.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_3.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_4.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_5.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_6.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		AnimGun4_7.SetActive(true);
		yield return new WaitForSeconds(1f);
		AnimGun4_1.SetActive(false);
		AnimGun4_2.SetActive(false);
		AnimGun4_3.SetActive(false);
		AnimGun4_4.SetActive(false);
		AnimGun4_5.SetActive(false);
		AnimGun4_6.SetActive(false);
		AnimGun4_7.SetActive(false);

	}

	/// <summary>
	/// For i from 1 to 5, shows only that gun's dialog. For 2 to 5 it also shows the buy button,
	/// which Update hides again on the next frame if the gun is owned. Any other value changes
	/// nothing.
	/// </summary>
	public void GunSelected(int i)
	{

		if (i == 1)
		{
			Gun1Dialog.SetActive(true);
			Gun2Dialog.SetActive(false);
			Gun3Dialog.SetActive(false);
			Gun4Dialog.SetActive(false);
			Gun5Dialog.SetActive(false);

		}

		if (i == 2)
		{
			gunbuybtn2.SetActive(true);
			Gun1Dialog.SetActive(false);
			Gun2Dialog.SetActive(true);
			Gun3Dialog.SetActive(false);
			Gun4Dialog.SetActive(false);
			Gun5Dialog.SetActive(false);
		}

		if (i == 3)
		{
			gunbuybtn3.SetActive(true);
			Gun1Dialog.SetActive(false);
			Gun2Dialog.SetActive(false);
			Gun3Dialog.SetActive(true);
			Gun4Dialog.SetActive(false);
			Gun5Dialog.SetActive(false);
		}

		if (i == 4)
		{
			gunbuybtn4.SetActive(true);
			Gun1Dialog.SetActive(false);
			Gun2Dialog.SetActive(false);
			Gun3Dialog.SetActive(false);
			Gun4Dialog.SetActive(true);
			Gun5Dialog.SetActive(false);
		}

		if (i == 5)
		{
			gunbuybtn5.SetActive(true);
			Gun1Dialog.SetActive(false);
			Gun2Dialog.SetActive(false);
			Gun3Dialog.SetActive(false);
			Gun4Dialog.SetActive(false);
			Gun5Dialog.SetActive(true);
		}
	}

  
   

}
