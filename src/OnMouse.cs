using UnityEngine;

/// <summary>
/// Clicking the object during Play plays the sound for its tag, adds a point to Scoreon.score and
/// destroys the object.
/// </summary>
public class OnMouse : MonoBehaviour {

		public AudioClip muhapress;
		public AudioClip Zhukpress;
		public AudioClip Tarakanpress;

		void Start () {
	
		}

		void OnMouseDown(){
				if (NGameMenu.Instance.state == NGameMenu.State.Play) {
						Sco ();
						Destroy (gameObject);
				}

				}
				/// <summary>
				/// Only the Muha, Zhuk and Tarakan tags score. An object with any other tag is
				/// still destroyed on click, but with no sound or point.
				/// </summary>
				public void Sco() {
						if (gameObject.tag=="Muha") {
								SoundPlayer.Instance.Play(muhapress.name);
								Scoreon.score++;
						}
						if (gameObject.tag == "Zhuk") {
								SoundPlayer.Instance.Play(Zhukpress.name);
				 			Scoreon.score++;
						}
						if (gameObject.tag == "Tarakan") {
								SoundPlayer.Instance.Play(Tarakanpress.name);
								Scoreon.score++;
						}
		}
}
