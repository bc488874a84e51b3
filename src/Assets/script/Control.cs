/*
 * Runs a level's train controls, score and pause flow, and exposes itself through the static
 * control field. Update reads UI.button and UI.released each frame to toggle the door, swap
 * cameras, sound the horn, pause, resume or quit. The acceleration and stop buttons set a target
 * that FixedUpdate eases accelerationT toward. AddScore ends the level at 50 points, and quitting
 * loads Screen2 once the fader reports InEnd.
 */
using UnityEngine;

public class Control : MonoBehaviour {
	
	public AudioClip sound_door;
	public AudioClip Butt;
	public AudioClip Toot;
	public Camera GUICam;

	/// <summary>
	/// While true, Update handles only the resume and quit buttons.
	/// </summary>
	public bool Pause=false;
	private bool Quit=false;
	public ScreenFader screenFader;
	public GameObject resume;
	public GameObject quit;


	bool Butt_acceleration=false;
	/// <summary>
	/// This is the target, clamped to -2.5..1.5 in Update. accelerationT is the eased value that
	/// GetAcs returns.
	/// </summary>
	public float acceleration=-2.5f;
	public float accelerationT=-2.5f;
	public GameObject Icon_acceleration;

	public GameObject Cabin;
	public GameObject spriteLevelCompl;
	public GameObject Train;
	public Camera cam;

	bool Butt_stop=false;
	/// <summary>
	/// 1 is the cabin view and 0 the train view. Update also handles 2.
	/// </summary>
	public int camN=1;

	public TextMesh scoreText;
	/// <summary>
	/// These statics outlive a scene reload, so Start resets them each time the level begins.
	/// </summary>
	public static int score=0;
	public static bool Butt_door=false;
	public static bool Station=false;
	
	public GameObject openDoor;
	
	/// <summary>
	/// Set in Start. The static methods below dereference it.
	/// </summary>
	public static Control control;

	void Start () {
		control=this;
		Station=false;
		Butt_door=false;
		score = 0;
		camN=1;
		acceleration=-2.5f;
		accelerationT=-2.5f;
		Cabin.renderer.enabled=true;
		Train.renderer.enabled=false;
		cam.transform.localPosition=new Vector3(4.7f,0.8f,-0.8f);
		cam.transform.localEulerAngles=new Vector3(10f,90f,0f);
		Butt_stop=false;
		Butt_acceleration=false;
	}

	public static float GetAcs(){
		return control.accelerationT;
	}
	
	
	/// <summary>
	/// Moves accelerationT toward the target by 0.01 per physics step, or 0.02 while stop is held.
	/// Example: going from -2.5 to 1.5 takes 400 steps, which is 8 s at Unity's default 0.02 s
	/// step. With timeScale 0 no steps run, so the value freezes while paused.
	/// </summary>
	void FixedUpdate () {
		if(!Butt_stop){
			if(accelerationT==acceleration){
				
			}
			else if(accelerationT<acceleration){
				accelerationT=accelerationT+0.01f;
			}
			else if(accelerationT>acceleration){
				accelerationT=accelerationT-0.01f;
			}
		}
		else {
			if(accelerationT==acceleration){
				
			}
			else if(accelerationT<acceleration){
				accelerationT=accelerationT+0.02f;
			}
			else if(accelerationT>acceleration){
				accelerationT=accelerationT-0.02f;
			}
		}
		
		
	}

	void LateUpdate()
	{
			// Second ButtonPick pass, after all Update calls, passing 1 where Update passes 0.
			UI.ButtonPick(GUICam, 1);

	}

	/// <summary>
	/// Acts only while the door is open. It clears the pending press so that press is not read
	/// again. Exit calls this when the train leaves.
	/// </summary>
	public static void CloseDoor()
	{
		if(Butt_door)
		{
			control.audio.PlayOneShot(control.sound_door);
			Butt_door=false;
			UI.button=null;
			UI.released = 0;
		}		
	}
	
	/// <summary>
	/// CharHit adds 10 per arrival, so the fifth arrival reaches 50 and ends the level. Scene names
	/// other than Game1 to Game6 never pause.
	/// </summary>
	public static void AddScore(int sc)
	{
		score += sc;
		control.scoreText.text = score.ToString();
		string lvl=Application.loadedLevelName;
		if(lvl=="Game1" && score>=50)  control.PauseCall();
		if(lvl=="Game2" && score>=50 )  control.PauseCall();
		if(lvl=="Game3" && score>=50 )  control.PauseCall();
		if(lvl=="Game4" && score>=50 )  control.PauseCall();
		if(lvl=="Game5" && score>=50 )  control.PauseCall();
		if(lvl=="Game6" && score>=50 )  control.PauseCall();
	}
	
	/// <summary>
	/// Shows the completion sprite, calls LevelUnLock on the scene's LevelUnLocker, silences the
	/// Train audio and freezes time. Unlike the pause button, it leaves the resume and quit
	/// renderers as they are.
	/// </summary>
	public void PauseCall(){
		Pause = true;
		screenFader.fadeState=ScreenFader.FadeState.Pausa;
		resume.transform.position=new Vector3(resume.transform.position.x, resume.transform.position.y, -5f);
		quit.transform.position=new Vector3(quit.transform.position.x, quit.transform.position.y, -5f);
		LevelUnLocker unlocker = FindObjectOfType<LevelUnLocker>();
		control.spriteLevelCompl.SetActive(true);
		unlocker.LevelUnLock();
		Train train = FindObjectOfType<Train>();
		train.audio.enabled=false;
		Time.timeScale = 0;
	}
	
	void Update () {
		UI.ButtonPick(GUICam, 0);
		
		if(!Pause){
			// Acts on release and clears the press, so one tap toggles the door once rather than
			// every frame.
			if(UI.button=="open_door" && UI.released==1){
				if(!Butt_door){
					audio.PlayOneShot(sound_door);
					Butt_door=true;
					UI.button=null;
					UI.released = 0;
				}
				else {
					audio.PlayOneShot(sound_door);
					Butt_door=false;
					UI.button=null;
					UI.released = 0;
				}
			}
			
			// Stop and acceleration act on press, not release. Their flags clear below when
			// UI.Click stops being 1.
			if(UI.button=="stop_btn" && !Butt_stop){
				audio.PlayOneShot(Butt);
				Butt_stop=true;			
			}		
			
			if(UI.button=="acceleration_btn" && !Butt_acceleration){
				audio.PlayOneShot(Butt);
				Butt_acceleration=true;		
			}			
			
			// Camera 0 goes to the cabin and becomes 1. Camera 1 goes to the train view and
			// becomes 0. Camera 2 gets a wide view and becomes 0.
			if(UI.button=="camera_btn" && UI.released==1){
				audio.PlayOneShot(Butt);
				UI.button=null;
				UI.released = 0;
				if(camN==0){
					Cabin.renderer.enabled=true;
					Train.renderer.enabled=false;
					cam.transform.localPosition=new Vector3(4.7f,0.8f,-0.8f);
					cam.transform.localEulerAngles=new Vector3(10f,90f,0f);
					cam.nearClipPlane=0.3f;
					camN=1;
				}
				else if(camN==1){
					Cabin.renderer.enabled=false;
					Train.renderer.enabled=true;
					cam.transform.localPosition=new Vector3(5.26f,0.8f,1.783f);
					cam.transform.localEulerAngles=new Vector3(10f,270f,0f);
					cam.nearClipPlane=0.01f;
					camN=0;
				}
				else if(camN==2){
					Cabin.renderer.enabled=false;
					Train.renderer.enabled=true;
					cam.transform.localPosition=new Vector3(-13f,3.65f,1.1f);
					cam.transform.localEulerAngles=new Vector3(20f,90f,0f);
					camN=0;
				}
			}
			
			if(UI.button=="toot_btn" && UI.released==1){
				audio.PlayOneShot(Butt);
				audio.PlayOneShot(Toot);
				UI.button=null;
				UI.released = 0;
			}
			
			if(UI.button=="pause_btn" && UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button=null;
				UI.released = 0;
				Pause = true;
				screenFader.fadeState=ScreenFader.FadeState.Pausa;
				resume.transform.position=new Vector3(resume.transform.position.x, resume.transform.position.y, -5f);
				quit.transform.position=new Vector3(quit.transform.position.x, quit.transform.position.y, -5f);
				resume.renderer.enabled=true;
				quit.renderer.enabled=true;
				Time.timeScale = 0;
			}
				
			
			if(Butt_acceleration){
				if(UI.Click==1){
					// Example: a UI.y of -101 gives -1, while -105 clamps to -2.5. The icon's
					// local y mirrors the value.
					acceleration=UI.y+100;
					if(acceleration<=-2.5f){
						acceleration=-2.5f;
					}
					else if(acceleration>=1.5f){
						acceleration=1.5f;
					}
					Icon_acceleration.transform.localPosition=new Vector3(Icon_acceleration.transform.localPosition.x, acceleration, Icon_acceleration.transform.localPosition.z);
				}
				else {
					Butt_acceleration=false;
				}
			}
			
			if(Butt_stop){
				if(UI.Click==1){
					acceleration=-2.5f;
					Icon_acceleration.transform.localPosition=new Vector3(Icon_acceleration.transform.localPosition.x, acceleration, Icon_acceleration.transform.localPosition.z);
				}
				else {
					Butt_stop=false;
				}
			}	
			
	
	
			// Runs every frame while Station is set. The renderer check below makes the restore
			// run once after leaving.
			if(Station){
				openDoor.transform.position=new Vector3(openDoor.transform.position.x, openDoor.transform.position.y, -3f);
				openDoor.renderer.enabled=true;
				Cabin.renderer.enabled=false;
				Train.renderer.enabled=true;
				cam.transform.localPosition=new Vector3(5.26f,0.8f,1.783f);
				cam.transform.localEulerAngles=new Vector3(10f,270f,0f);
				cam.nearClipPlane=0.01f;
				camN=0;
			}
			else {
				if(openDoor.renderer.enabled){
					openDoor.transform.position=new Vector3(openDoor.transform.position.x, openDoor.transform.position.y, 3f);					
					openDoor.renderer.enabled=false;
					Cabin.renderer.enabled=true;
					Train.renderer.enabled=false;
					cam.transform.localPosition=new Vector3(4.7f,0.8f,-0.8f);
					cam.transform.localEulerAngles=new Vector3(10f,90f,0f);
					cam.nearClipPlane=0.3f;
					camN=1;
				}
			}
		}


		else {
			if(UI.button=="resume_btn" && UI.released==1){
				audio.PlayOneShot(Butt);
				UI.button=null;
				UI.released = 0;
				Pause = false;
				Time.timeScale = 1;
				screenFader.fadeState=ScreenFader.FadeState.Out;
				resume.transform.position=new Vector3(resume.transform.position.x, resume.transform.position.y, 3f);
				quit.transform.position=new Vector3(quit.transform.position.x, quit.transform.position.y, 3f);
				resume.renderer.enabled=false;
				quit.renderer.enabled=false;
				}
			if(UI.button=="quit_btn" && UI.released==1){
				audio.PlayOneShot(Butt);
				UI.button=null;
				UI.released = 0;
				Quit=true;
				Time.timeScale = 1;
				resume.transform.position=new Vector3(resume.transform.position.x, resume.transform.position.y, -1f);
				quit.transform.position=new Vector3(quit.transform.position.x, quit.transform.position.y, -1f);
				screenFader.fadeState=ScreenFader.FadeState.In;
				}

			}
		
		// Checked whether paused or not. Quit is cleared first, so Screen2 loads once.
		if(screenFader.fadeState==ScreenFader.FadeState.InEnd && Quit == true){
			Quit = false;
			Application.LoadLevel("Screen2");}
		
		}
}
