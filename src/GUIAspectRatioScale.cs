/*
 * Sizes a GUITexture as a percentage of screen width or height while keeping the texture's own
 * aspect ratio on screen. Start derives a base scale from sizePercent and the texture dimensions.
 * SetScale then corrects one axis by the screen's aspect, since GUI scale is in normalized screen
 * units.
 */
using UnityEngine;

public class GUIAspectRatioScale : MonoBehaviour {
	public SizeBy sizeBy;
	public float sizePercent;
	/// <summary>
	/// Fallback base scale of 10%, used when there is no usable texture; assigning the Vector3 to a
	/// Vector2 drops z.
	/// </summary>
	private Vector2 scaleOnRatio1 = new Vector3(0.1f,0.1f,1f);

	// Use this for initialization
	void Start () {
		if(GUITextureExist())
		{
			Texture texture = guiTexture.texture;
			float percent = sizePercent*0.01f;
			if(sizeBy==SizeBy.Width){
				scaleOnRatio1 = new Vector3(
					percent,
					percent * ((float) texture.height / texture.width),
					1f
				);
			}else if(sizeBy==SizeBy.Height){
				scaleOnRatio1 =	new Vector3(
					percent * ((float) texture.width / texture.height),
					percent,
					1f
				);
			}
		}

		SetScale();
	}

	void SetScale()
	{
		if(sizeBy==SizeBy.Width)
		{
			// Example: sizePercent 20, a 200x100 texture and a 1280x720 screen give a base of
			// (0.2, 0.1). Then y becomes 0.1*1.78=0.178, which is 256x128 pixels and keeps 2:1.
			float ratio = (float) Screen.width / Screen.height;
			transform.localScale = new Vector3(
				scaleOnRatio1.x,
				ratio * scaleOnRatio1.y,
				1f
			);		 
		}else if(sizeBy==SizeBy.Height){
			float ratio = (float) Screen.height / Screen.width;
			transform.localScale = new Vector3(
				ratio * scaleOnRatio1.x,
				scaleOnRatio1.y,
				1f
			);			
		}
	}

	bool GUITextureExist()
	{
		return guiTexture && (guiTexture.texture != null) && !(guiTexture.texture.name.Equals(string.Empty));
	}
}
