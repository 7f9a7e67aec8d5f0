using UnityEngine;

/// <summary>
/// Runs a level where the static score counts down from goal and a timer counts down to overtime.
/// It updates both labels every frame. It reports the loss once when time runs out and the win once
/// when the score reaches zero; both can fire.
/// </summary>
public class Score : MonoBehaviour {
	public static int score;
	public int goal;
	public float timer;
	public float overtime;
	private float minutes;
	private float seconds;
	public UILabel Timer;
	public UILabel scorelabel;
	public AudioClip winSound;
	public bool winplayed;
	public AudioSource motorsound;
	private bool won;
	private bool lose;

	private void Awake()
	{
		// The field is static, so Awake resets it to goal on each scene load.
		score = goal;
	}

		void Start() {
				
				winplayed = false;
		}

		void Update () {
				// The labels use the timer before this frame's decrement, so they lag one frame.
				// For example, 125 seconds shows "2 : 5".
				minutes = Mathf.Floor (timer / 60);
				seconds = Mathf.Floor (timer % 60);
				// Mathf.Max stops the timer at overtime instead of letting it go below.
				timer = Mathf.Max (timer - Time.deltaTime, overtime);
				
				Timer.text = minutes.ToString () + " : " + seconds.ToString ();
				scorelabel.text = score.ToString();
				if (timer <= overtime && !lose)
				{
					NGameMenu.Instance.OnLost();
					lose = true;
				}
				if (score <= 0 && !won)
				{
					motorsound.mute = true;
					WinSound ();
					NGameMenu.Instance.OnWon();
					won = true;
				}
		}

		/// <summary>
		/// The winplayed flag keeps the win clip from playing more than once, even if this method
		/// is called again.
		/// </summary>
		public void WinSound() {
				if (!winplayed) {
						SoundPlayer.Instance.Play(winSound.name);
						winplayed = true;
						motorsound.mute = true;
				}
		}
}
