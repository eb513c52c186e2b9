/*
 * Plays the game's sounds through three AudioSources that Start adds to this object: one
 * non-looping source for the effect clips, a separate non-looping source for the button click, and
 * a looping source for the running or drawing background clip. Each static method forwards to the
 * matching private method on Current. Current is only set at the end of Start, so a static call
 * made before that throws a NullReferenceException.
 */
using UnityEngine;
public class AudioManager : MonoBehaviour
{ 
	/// <summary>
	/// Start sets this, so with several instances the static calls reach the last one to start.
	/// </summary>
	private static AudioManager current;

	public AudioClip RuningClip;  
	public AudioClip DrawingClip;  
	public AudioClip BetClip;
	public AudioClip SpinClip;
	public AudioClip StopClip;
	public AudioClip WinLineClip;
	public AudioClip LaughingClip;
	public AudioClip BarClip;
	public AudioClip GameOverClip;
	public AudioClip ButtonClip;
	public AudioClip BestClip;
	
	AudioSource audioShoot;
	/// <summary>
	/// Button clicks get their own source, apart from the effect clips that share audioShoot.
	/// </summary>
	AudioSource audioButton;
	AudioSource audioLoop;
	
	public static AudioManager Current {
		get { return current; }
	}
	
	// Use this for initialization
	void Start () {
		audioShoot = gameObject.AddComponent<AudioSource>();
		audioShoot.loop = false;
		audioButton = gameObject.AddComponent<AudioSource>();
		audioButton.loop = false;
		audioLoop = gameObject.AddComponent<AudioSource>();
		audioLoop.loop = true;
		
		// This is assigned only after all three sources exist, so the static calls never reach an
		// instance that is still being set up.
		current = this;
	}
	
	private void startRuning(){
		// Changing the clip and calling Play restarts the loop, so switching from running to
		// drawing cuts off the earlier loop.
		audioLoop.clip = RuningClip;
		audioLoop.Play();
	}
	
	private void startDrawing(){
		audioLoop.clip = DrawingClip;
		audioLoop.Play();
	}
	
	private void stopPlaying(){
		audioLoop.Stop();
	}
	
	public static void StartRuning(){
		Current.startRuning();
	}
	
	public static void StartDrawing(){
		Current.startDrawing();
	}	
	
	public static void StopPlaying(){
		Current.stopPlaying();
	}
	
	private void playBell(){
		// PlayOneShot layers the clip over whatever this source is already playing instead of
		// replacing it.
		audioShoot.PlayOneShot( BetClip );
	}
	
	private void playSpin(){
		audioShoot.PlayOneShot( SpinClip );
	}
	
	private void playStop(){
		audioShoot.PlayOneShot( StopClip );
	}

	private void playWinLine(){
		audioShoot.PlayOneShot( WinLineClip );
	}
	
	private void playLaughing(){
		audioShoot.PlayOneShot( LaughingClip );
	}	

	private void playBar(){
		audioShoot.PlayOneShot( BarClip );
	}
	
	private void playGameOver(){
		audioShoot.PlayOneShot( GameOverClip );
	}	
	
	private void playButton(){
		audioButton.PlayOneShot( ButtonClip );
	}	
	
	private void playBest(){
		audioShoot.PlayOneShot( BestClip );
	}	
	
	public static void PlayBell (){	
		Current.playBell();
	}
	
	public static void PlaySpin (){	
		Current.playSpin();
	}	

	public static void PlayStop (){	
		Current.playStop();
	}	

	public static void PlayWinLine (){	
		Current.playWinLine();
	}

	public static void PlayLaughing (){	
		Current.playLaughing();
	}	

	public static void PlayBAR (){	
		Current.playBar();
	}	

	public static void PlayGameOver (){	
		Current.playGameOver();
	}

	public static void PlayButton (){	
		Current.playButton();
	}

	public static void PlayBest (){	
		Current.playBest();
	}	
}
