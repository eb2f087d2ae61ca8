/*
 * Runs a one-button hopping game in Unity and its menus, using shared static fields for the run's
 * state. A tap on UPSMALL or UPBIG picks the nearest floor tile behind the cube and sends it
 * "CheckFloor". CheckFloorFinal then reads floorSmall, floorBig and floorPos and starts UPCUBE.
 * UPCUBE reverses the cube onto the tile while Update draws the arc, then starts CUBEDOWN on a
 * match or DEAD on a mismatch. DEAD saves money and best score to PlayerPrefs and drops the cube
 * and camera. The menu buttons reload the scene, and the "RETRY" pref makes Start skip the menu.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Server: MonoBehaviour
	{
	public GameObject cubeChild;
	public Transform cube;
	/// <summary>
	/// Static, so its value outlives a scene reload. DEAD and the loop in DEAD set it to null,
	/// which ends the CUBEDOWN loop.
	/// </summary>
	public static Transform floorChild;
	public Transform cameraPos;
	public Transform floorStart;
	public GameObject startTextObj;
	public GameObject shereList;
	public GameObject[] floorArr;
	public static Transform floorPos;
	public static bool floorSmall;
	public static bool floorBig;
	/// <summary>
	/// True while a hop is in flight. Both tap handlers ignore input while it is set.
	/// </summary>
	public static bool moved;
	public static bool tapToStart;
	public static bool jumpTupe;
	public bool deadUpd;
	public bool speedInvers;
	public bool camRot;
	public AnimationClip deadInAnim;
	public AnimationClip deadOutAnim;
	public AnimationClip menuInAnim;
	public AnimationClip menuOutAnim;
	public GameObject pauseBackGraund;
	public GameObject audioObj;
	public GameObject ADS;
	public GameObject noads;
	public GameObject Messege;
	/// <summary>
	/// Forward speed in units per second. It is ramped to 3.5 at start, raised per tap up to 8, and
	/// zeroed on death or when a menu is left.
	/// </summary>
	public static float speed;
	/// <summary>
	/// Distance in z from the hop's start to its landing point. StepSin is pi divided by this, so
	/// the arc spans one half sine wave.
	/// </summary>
	public static float rotStep;
	/// <summary>
	/// Remaining z distance to the landing point, updated each frame by UPCUBE and read by Update
	/// for the arc height.
	/// </summary>
	public static float x;
	public static int counJump;
	public static int money;
	public int[] shopPriceMoney;
	public int[] shopPriceRecord;
	public float StepSin;
	/// <summary>
	/// Zero for a correct landing. It is set to 1.28 or -1.28 when the button does not match the
	/// tile, which shifts the landing point off the tile and sends UPCUBE into DEAD.
	/// </summary>
	public float deadZ;
	public byte tutorClick;
	public float oldTime;
	public Sprite audioButMute;
	public Sprite audioButPlay;
	public Sprite shopSpNEW;	
	public Text counJumpText;
	public Text hightscoreText;
	public Text hightscoreMenuText;
	public Text hightscoreJumpMenuText;
	public Text ScoreMenuText;
	public Text NEWSCORETextObj;
	public Image trener;
	public Image audioBut;
	public Image shopSprite;
	public Button rightBut;
	public Button leftBut;
	public Button pauseBut;
	public Button[] menuBut;
	public Mesh[] skinsArr;
	public Material[] skinsMatArr;
	public MeshFilter cubeSkin;
	public MeshRenderer cubeSkinMat;
	public ParticleSystem particle;
	public Animation canvasAnim;
		
	public virtual void UPSMALL()
		{
		// Taps count only before the cube passes z -11, when no hop is running and no miss is
		// pending.
		if (cube.position.z > -11 && moved == false && deadZ == 0)
			{
			floorArr = GameObject.FindGameObjectsWithTag("Floor");
			jumpTupe = true;
			SEARCHFLOOR();
			}
		}
	public virtual void UPBIG()
		{
		if (cube.position.z > -11 && moved == false && deadZ == 0)
			{
			floorArr = GameObject.FindGameObjectsWithTag("Floor");
			jumpTupe = false;
			SEARCHFLOOR();
			}
		}
	public virtual void SEARCHFLOOR()
		{
		// A byte, so the count wraps to 0 after 255 taps.
		tutorClick++;
		// Each tap adds 0.02, so from the start speed of 3.5 it takes 225 taps to reach 8. The
		// particle playback speeds up alongside it.
		if (speed<8)
			{
			speed = speed + 0.02f;
			particle.playbackSpeed = particle.playbackSpeed + 0.0134f;
			}
		GameObject obj = null;
		// The loop keeps the tile with the largest z that is still below the cube's z. Example:
		// cube at -8 with tiles at -7, -9 and -12 gives -9. If no tile is below, the first tile
		// found is kept. With no tile tagged "Floor", obj stays null and the SendMessage call
		// throws.
		for (byte i = 0; i < floorArr.Length; i++)
			{
			if (obj)
				{
				if (floorArr[i].transform.position.z < cube.position.z)
					{
					// A first tile that lies ahead of the cube gives way to any tile behind it.
					if (floorArr[i].transform.position.z > obj.transform.position.z || obj.transform.position.z >= cube.position.z)
						{
						obj = floorArr[i];
						}
					}
				}
			else
				{
				obj=floorArr[i];
				}
			}
		obj.SendMessage("CheckFloor");
		}
	public virtual void CheckFloorFinal()
		{
		// Small tile with the small button, or big tile with the big button, scores a jump. The
		// opposite button still hops but sets deadZ, so the cube lands 1.28 off the tile.
		if (floorSmall)
			{
			if (jumpTupe)
				{
				StartCoroutine_Auto(UPCUBE());
				counJump = counJump + 1;
				counJumpText.text = counJump + "" ;
				}
			else
				{
				StartCoroutine_Auto(UPCUBE());
				deadZ = 1.28f;
				}
			}
		if (floorBig)
			{
			if (jumpTupe == false)
			{
			StartCoroutine_Auto(UPCUBE());
			counJump = counJump + 1;
			counJumpText.text = counJump + "" ;
			}
			else
				{
				StartCoroutine_Auto(UPCUBE());
				deadZ = -1.28f;
				}
			}
		// Example: cube at z -8, tile at -10, deadZ 1.28 gives a target of -11.28 and rotStep
		// 3.28. UPCUBE has already run to its first yield, so x is current before moved is set.
		rotStep = cube.position.z - (floorPos.position.z - deadZ);
		StepSin = Mathf.PI/rotStep;
		moved = true;
		}
	public virtual IEnumerator UPCUBE()
		{
		if (tapToStart)
			{
			// While this runs, speedInvers makes Update move the cube backwards. At the end the
			// position is snapped to the exact target, because a frame step overshoots it.
			while(cube.position.z  > (floorPos.position.z - deadZ)) 
				{
				speedInvers= true;
				x = cube.position.z  - (floorPos.position.z - deadZ);
				yield return null;
				}
			speedInvers = false;
			Vector3 position = cube.position;
			position.z = floorPos.position.z - deadZ;
			cube.position = position;
			moved = false;
				if (deadZ == 0) 
				StartCoroutine_Auto(CUBEDOWN());
				else StartCoroutine_Auto(DEAD());
			}
		}
	public virtual void  Update()
		{
		if (tapToStart)
			{
			if (floorStart)
				{
				// While the start tile is at or below z -6.135, the buttons are locked and the
				// cube is not moved.
				if (floorStart.position.z <= -6.135f)
					{
					if (rightBut.interactable == true)
						{
						rightBut.interactable = false;
						leftBut.interactable = false;
						}
					}
				else	{
					if (rightBut.interactable == false)
						{
						rightBut.interactable = true;
						leftBut.interactable = true;
						}
					if (speedInvers == false)
						{
						cube.Translate( new Vector3 (0,0,speed) * Time.deltaTime);
						}
					else	{
						cube.Translate( new Vector3 (0,0,-speed) * Time.deltaTime);
						}
					}
				}
			else	{
				if (speedInvers == false)
					{
					cube.Translate( new Vector3 (0,0,speed) * Time.deltaTime);
					}
				else	{
					cube.Translate( new Vector3 (0,0,-speed) * Time.deltaTime);
					}
				}
			// Passing z -4 ends the run. deadUpd keeps DEAD from starting more than once.
			if ( cube.position.z > -4f)
				{
				if (!deadUpd)
					{
					deadUpd = true;
					moved = false;
					StartCoroutine_Auto(DEAD());
					}
				}
			if ( moved == true)
				{
					Vector3 position = cube.position;
					// The height follows half a sine wave over the hop. Example: rotStep 2 gives
					// StepSin 1.571, so at x 1 the sine is 1 and y is 2.135. At either end the
					// sine is 0 and y is 0.635.
					position.y = 0.635f + Mathf.Abs(1.5f * Mathf.Sin(Mathf.PI - StepSin*x));
					cube.position = position;
				}
			}
		}
	public virtual void  FixedUpdate()
		{
		
		// Random.Range with ints excludes the upper bound, so the chance is 1 in 1100 per fixed
		// step. At Unity's default 50 steps per second, that averages one swing about every 22
		// seconds.
		if (Random.Range(0, 1100) == 0)
			{
			if (tapToStart)
				{
				if (camRot == false)
					{
					camRot = true;
					StartCoroutine_Auto(CamRot());
					}
				}
			}
		}
	public virtual IEnumerator  CamRot()
		{
		// The camera orbits the point (0,0,-10) between yaw 135 and 225, then snaps to the exact
		// angle with pitch 30. The camRot flag blocks a second swing until this one ends.
		if (cameraPos.eulerAngles.y > 200)
			{
			while (cameraPos.eulerAngles.y  > 135)
				{
				cameraPos.RotateAround ( new Vector3  (0,0,-10), new Vector3  (0,-5,0), Time.deltaTime*100);
				yield return new WaitForSeconds (0.001f);
				}
			cameraPos.eulerAngles = new  Vector3(30, 135,0);
			camRot = false;
			}
		else	{
			while (cameraPos.eulerAngles.y  < 225)
				{
				cameraPos.RotateAround ( new Vector3  (0,0,-10), new Vector3  (0,5,0), Time.deltaTime*100);
				yield return new WaitForSeconds (0.001f);
				}
			cameraPos.eulerAngles = new  Vector3(30, 225,0);
			camRot = false;
			}
		}
	public virtual IEnumerator  CUBEDOWN()
		{
		Animation floorAnim = floorPos.gameObject.GetComponent<Animation>();
		floorAnim.Play ();
		cubeChild.SendMessage("DOWNCUBE");
		// Keeps the cube riding the tile's animated height until the next hop sets moved or DEAD
		// clears floorChild.
		while ( moved == false && cube != null && floorChild != null)
			{
			Vector3 position = cube.position;
			position.y = floorChild.position.y + 0.8682249f;
			cube.position = position;
			yield return new WaitForSeconds (0.01f);
			}
		}
	public virtual IEnumerator  DEAD()
		{
		float offdown = 0.1f;
		pauseBut.interactable = false;
		rightBut.interactable = false;
		leftBut.interactable = false;
		// Money from the run is banked into the stored total, and then the run's counter is
		// cleared.
		PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") + money);
		money =0;
		// Play stops on every death, a new best or not.
		deadUpd = true;
		tapToStart = false;
		moved = false;
		Server.floorChild = null;
		if (PlayerPrefs.GetInt("HIGHTSCORE") < counJump)
			{
			if (counJump != PlayerPrefs.GetInt("HIGHTSCORE"))
				{
				PlayerPrefs.SetInt("HIGHTSCORE", counJump);
				NEWSCORETextObj.enabled = true;
				}
			}
		hightscoreMenuText.text = "" + PlayerPrefs.GetInt("HIGHTSCORE") ;
		ADS.SendMessage("UpdateLederBoard");
		cube.gameObject.SendMessage("SETINBOARD");
		// The fall speeds up by 0.1 per step until it reaches about 0.7. It is clamped at y -7
		// before the camera follows, then continues to -30 at the speed it has reached.
		while (cube.position.y > -7)
			{
			floorChild = null;
			Vector3 position = cube.position;
			position.y = cube.position.y -  offdown;
			cube.position = position;
			if (offdown < 0.7f)
				{
				offdown = offdown + 0.1f;
				}
			yield return new WaitForSeconds (0.01f);
			}
		speed = 0;
		Vector3 bottom = cube.position;
		bottom.y = -7;
		cube.position = bottom;
		rotStep = 0;
		x = 0;
		StartCoroutine_Auto(CAMERA());
		while (cube.position.y > -30)
			{
			floorChild = null;
			Vector3 position = cube.position;
			position.y = cube.position.y -  offdown;
			cube.position = position;
			if (offdown < 0.7f)
				{
				offdown = offdown + 0.1f;
				}
			yield return new WaitForSeconds (0.01f);
			}
		}
	public virtual void  Awake()
		{
		if (PlayerPrefs.GetInt("SOUND") == 1)
			{
			audioBut.sprite = audioButMute;
			}
		particle.playbackSpeed = 0;
		if (PlayerPrefs.GetInt("UPDATE") == 1)
			{
			Messege.SetActive(true);
			}
		byte i;
		// Shows the "new" shop marker if any item is affordable by money or by best score and its
		// SHOWSHOP pref is still 0.
		for (i = 0; i < shopPriceMoney.Length; i++)
			{
			if (shopPriceMoney[i] <= PlayerPrefs.GetInt("MONEY"))
				{
				if (PlayerPrefs.GetInt("SHOWSHOPMON" + i) == 0)
					{
					shopSprite.sprite = shopSpNEW;
					}
				}
			}
		for (i = 0; i < shopPriceRecord.Length; i++)
			{
			if (shopPriceRecord[i] <= PlayerPrefs.GetInt("HIGHTSCORE"))
				{
				if (PlayerPrefs.GetInt("SHOWSHOPSCORE" + i) == 0)
					{
					shopSprite.sprite = shopSpNEW;
					}
				}
			}
		audioObj = GameObject.FindGameObjectWithTag("Audio");
		counJump = 0;
		// The stored skin index picks both mesh and material, so it must be valid for both arrays.
		// An unset pref reads as 0, the first skin.
		cubeSkin.mesh = skinsArr[PlayerPrefs.GetInt("OBJECTSETSKIN")];
		cubeSkinMat.material = skinsMatArr[PlayerPrefs.GetInt("OBJECTSETSKIN")];
		}
	public virtual IEnumerator  Start()
		{
		// A set RETRY flag, left by RETRY before the reload, skips the menu and starts play at
		// once.
		if (PlayerPrefs.GetInt("RETRY") == 1)
			{
			StartCoroutine_Auto(ALTERNATIVETAPTOPLAY());
			}
		else	{
			hightscoreText.text = "" + PlayerPrefs.GetInt("HIGHTSCORE");
			hightscoreJumpMenuText.text = "" + PlayerPrefs.GetInt("MONEY");
			canvasAnim.clip = menuInAnim;
			canvasAnim.Play();
			}
		Time.timeScale = 1;
		while (cameraPos.position.y > 6.28f + 0.01f)
			{
			// Eases the camera down by a quarter of the remaining gap per step. For example, y 10
			// becomes 9.07. The gap never reaches zero and rounding stalls it, so the loop stops
			// within 0.01 and the final value is set exactly.
			Vector3 position = cameraPos.position;
			position.y = cameraPos.position.y - (cameraPos.position.y - 6.28f)/4;
			cameraPos.position = position;
			yield return new WaitForSeconds (0.01f);
			}
		Vector3 camPos = cameraPos.position;
		camPos.y = 6.28f;
		cameraPos.position = camPos;
		}
	public virtual IEnumerator  CAMERA()
		{
		float offdowncam = 0.05f;
		// The delay lets the fall show before the death menu appears. The camera drop then speeds
		// up by 0.05 per step, up to 1 per step.
		yield return new WaitForSeconds (0.5f);
		ScoreMenuText.text = "" + counJump;
		canvasAnim.clip = deadInAnim;
		canvasAnim.Play();
		while (cameraPos.position.y > -7)
			{
			Vector3 position = cameraPos.position;
			position.y = cameraPos.position.y - offdowncam;
			cameraPos.position = position;
			if (offdowncam < 1)
				{
				offdowncam = offdowncam + 0.05f;
				}
			yield return new WaitForSeconds (0.01f);
			}
		tapToStart = false;
		speed = 0;
		}
	
	public virtual IEnumerator  ALTERNATIVETAPTOPLAY()
	//when the reset
		{
		counJumpText.gameObject.SetActive(true);
		yield return new WaitForSeconds (0.5f);
		// Clearing the flag makes the next plain reload show the menu again.
		PlayerPrefs.SetInt("RETRY", 0);
		
		tapToStart = true;
		particle.playbackSpeed = 1;
		// Speed rises 0.25 every 0.1 seconds, so 14 steps take about 1.4 seconds, and the last
		// line sets it exactly to 3.5.
		while (speed < 3.5f)
			{
			speed = speed + 0.25f;
			yield return new WaitForSeconds(0.1f);
			}
		speed = 3.5f;
		}
	public virtual IEnumerator MENU()
		{
		if (tapToStart==false)
			{
			canvasAnim.clip = deadOutAnim;
			canvasAnim.Play();
			yield return new WaitForSeconds (0.5f);
			}
		// Static fields keep their values across a scene reload, so the run state is reset by hand
		// before reloading.
		PlayerPrefs.SetInt("RETRY", 0);
		tapToStart = false;
		speed = 0;
		money = 0;
		Application.LoadLevel(Application.loadedLevelName);
		}
	public virtual IEnumerator TAPTOPLAY()
		{
		// The guard stops a second tap from starting the ramp again.
		if (tapToStart==false)
			{
			tapToStart = true;
			for (byte i = 0; i < menuBut.Length; i++)
				{
				menuBut[i].interactable = false;
				}
			canvasAnim.clip = menuOutAnim;
			canvasAnim.Play();
			particle.playbackSpeed = 1;
			while (speed < 3.5f)
			{
			speed = speed + 0.25f;
			yield return new WaitForSeconds(0.1f);
			}
			speed = 3.5f;
			}
		}
	public virtual void  HIGHTSCORESNOW()
		{
		ADS.SendMessage("ShowLederBoard");
		}
	public virtual void  PAUSE()
		{
		if (tapToStart)
			{
			// The pre-pause time scale is kept in oldTime and restored on the next press. Pressing
			// does nothing outside play.
			if (Time.timeScale <= 0.1f)
				{
				Time.timeScale = oldTime;
				pauseBackGraund.active = false;
				counJumpText.gameObject.active = true;
				}
			else	{
				oldTime = Time.timeScale;
				Time.timeScale = 0;
				pauseBackGraund.active = true;
				counJumpText.gameObject.active = false;
				}
			}
		}
	public virtual void  MUTE()
		{
		// The button's current sprite serves as the mute state. SOUND 1 matches the mute sprite,
		// which Awake also restores on load.
		if (audioBut.sprite == audioButMute)
			{
			audioBut.sprite = audioButPlay;
			PlayerPrefs.SetInt("SOUND", 0);
			audioObj.SendMessage("SETAUDIO");
			}
		else	{
			audioBut.sprite = audioButMute;
			PlayerPrefs.SetInt("SOUND", 1);
			audioObj.SendMessage("SETAUDIO");
			}
		}
	public virtual void  OPENBOARD()
		{
		counJumpText.gameObject.active = false;
		canvasAnim.clip = menuOutAnim;
		canvasAnim.Play();
		StartCoroutine_Auto(OFFSETOPENBOARD());
		}
	/// <summary>
	/// Drops the camera the same way CAMERA does before loading the leaderboard scene.
	/// </summary>
	public virtual IEnumerator  OFFSETOPENBOARD()
		{
		float offdowncam = 0.05f;
		yield return new WaitForSeconds (0.2f);
		while (cameraPos.position.y > -7)
			{
			Vector3 position = cameraPos.position;
			position.y = cameraPos.position.y - offdowncam;
			cameraPos.position = position;
			if (offdowncam < 1)
				{
				offdowncam = offdowncam + 0.05f;
				}
			yield return new WaitForSeconds (0.01f);
			}
		tapToStart = false;
		speed = 0;
		yield return new WaitForSeconds (0.2f);
		Application.LoadLevel("LEADERBOARD");
		}
	public virtual void  OPENSHOP()
		{
		Application.LoadLevel("SHOP_Selection");
		}
	public virtual void  QUIT()
		{
		Application.Quit();
		}
	public virtual void  SHOPDANIL()
		{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
		}
	public virtual IEnumerator  RETRY()
		{
		counJumpText.text = "0";
		canvasAnim.clip = deadInAnim;
		// Plays the "DeadIn" clip backwards from 0.55 seconds, so the death menu slides out. This
		// needs a clip named "DeadIn" in the Animation component.
		canvasAnim["DeadIn"].time = 0.55f;
		canvasAnim["DeadIn"].speed = -1;
		canvasAnim.Play();
		yield return new WaitForSeconds (0.5f);
		PlayerPrefs.SetInt("RETRY", 1);
		Application.LoadLevel(Application.loadedLevelName);
		}
	public virtual void  OPENURL()
		{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_PACKAGE_ID");
		}
	}
