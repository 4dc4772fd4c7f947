/*
 * Sets only the alpha of a UI image's color and keeps its RGB; a null image is ignored.
 */
using System.Runtime.CompilerServices;

using UnityEngine;
using UnityEngine.UI;

public static class Extensions
{ 
	public static void SetTransparency(this Image p_image, float p_transparency)
	{
		if(p_image != null) {
			Color color = p_image.color;
			color.a = p_transparency;
			p_image.color = color;
		}
	}
}
