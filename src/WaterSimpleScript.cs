/*
 * Scrolls the main texture by offestValue every physics step, so the scroll speed follows the
 * fixed timestep.
 */
using UnityEngine;

public class WaterSimpleScript : MonoBehaviour
{
	public Vector2 offestValue;
	private Renderer rend;

	void	Start ()
	{
		rend = renderer;
	}

	void	FixedUpdate ()
	{
		rend.material.mainTextureOffset += offestValue;
	}
}
