/*
 * Rescales a sprite's x scale and x position for a layout built at 800x480, so it spans the same
 * share of other screen aspect ratios. The factor is (480/800)*(width/height). On a 1280x720
 * screen that is 0.6*1.778≈1.067, while at 800x480 it is exactly 1.
 */
using UnityEngine;

public class Multires : MonoBehaviour {

	// Use this for initialization
	float layoutWidth;
	float layoutHeight;
	SpriteRenderer render;
	void Start () {

		layoutWidth=800;
		layoutHeight=480;

		float temp_width=Screen.width;
		float temp_height=Screen.height;

		// The screen size was read before this line, so it reflects the orientation at start.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render=gameObject.GetComponent<SpriteRenderer>();
		Vector3 world_size=Camera.main.WorldToScreenPoint(render.transform.localScale);


		float prescale_x=transform.localScale.x;


		float postscale_x = (prescale_x*layoutHeight/layoutWidth)*temp_width/temp_height;


		transform.localScale=new Vector3(postscale_x,transform.localScale.y,transform.localScale.z);


		float postpos_x=transform.localPosition.x*layoutHeight/layoutWidth*temp_width/temp_height;
		transform.localPosition=new Vector3(postpos_x,transform.localPosition.y,transform.localPosition.z);
	}
}
