/*
 * Keeps one game state and one sound state. ChangeState records them and plays the clip loaded
 * under the sound's enum name, or stops playing for NONE. AddCoins adds to UserPrefs.totalCoins.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager>
{
	public enum GameState
	{
		GAMEPLAY,
		TIMEOVER,
		CAMERAROTATION,
		CRASHED,
		LEVELCOMPLETE
	}
	
	public enum SoundState
	{
		NONE,
		BGSOUND,
		WALKSOUND,
		RUNSOUND,
		METALSOUND,
		WATERSOUND,
		TREEFALLINGSOUND,
		BLASTSOUND,
		VEHICLECOLLISION,
		VEHICLECRASHSOUND,
		SCREAMSOUND,
		BUFALLOSOUND,
		DEERSOUND,
		GOATSOUND,
		SHEEPSOUND,
		STAGSOUND,
		APPLAUSESOUND,
		LEVELFAILSOUND,
		LEVELSUCCESSSOUND
	}
	
	// A level starts in GAMEPLAY with no sound.
	private GameState gameState = GameState.GAMEPLAY;
	private SoundState soundState = SoundState.NONE;
	private AudioSource audioSource;
	
	public GameState GetCurrentGameState ()
	{
		return gameState;
	}
	
	public SoundState GetSoundState ()
	{
		return soundState;
	}
	
	public void ChangeState (SoundState sound, GameState state)
	{
		gameState = state;
		// The state is set before the sound, and a sound that has not changed is loaded and played
		// again.
		ChangeState (sound);
	}
	
	// Plays the clip named after the sound; NONE stops the sound.
	public void ChangeState (SoundState sound)
	{
		soundState = sound;
		if (audioSource == null) {
			// The AudioSource is added to the manager's own object at the first change.
			audioSource = gameObject.AddComponent<AudioSource> ();
		}
		if (sound == SoundState.NONE) {
			audioSource.Stop ();
		} else {
			audioSource.clip = Resources.Load<AudioClip> (sound.ToString ());
			audioSource.Play ();
		}
	}
	
	public void AddCoins (int coins)
	{
		UserPrefs.totalCoins += coins;
	}
}
