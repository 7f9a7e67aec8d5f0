// Stand-in for NGUI's label, an asset-store library that no registry serves: the text, nothing more.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
