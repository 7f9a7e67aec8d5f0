using UnityEngine;

/// <summary>
/// Runs the insect round countdown and saves the best score under "Record" when it ends.
/// </summary>
public class Scoreon : MonoBehaviour {
		private float minutes;
    		private float seconds;
		public UILabel Timer;
		public float timer;
		public UILabel scorelabel;
		public float overtime;
		public float rec;
		public OnMouse OnMouse;
		public UILabel label;
		private bool playing = true;
		/// <summary>
		/// Static so taps on any insect can add to it; Start resets it each round.
		/// </summary>
		public static int score = 0;
		void Start () {
				score = 0;
				rec = PlayerPrefs.GetFloat("Record", rec);
		}

		public void Update () {
				label.text = "" + score;

				minutes = Mathf.Floor(timer / 60);

				seconds = Mathf.Floor(timer % 60);

				timer -= Time.deltaTime;

				Timer.text = minutes.ToString() + " : " + seconds.ToString();
				if (timer<=overtime) {
						// Pinning timer to 0 keeps the test below true on every later frame.
						timer=0;
						if (score>rec){
								rec=score;
						}
						// This runs every frame once time is up, but the win event fires only once
						// because of the playing flag.
						PlayerPrefs.SetFloat("Record",rec);
						if (playing)
						{
								NGameMenu.Instance.OnWon();
								playing = false;
						}
				}
		}
}
