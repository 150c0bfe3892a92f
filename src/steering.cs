/*
 * Draws a texture as an on-screen wheel that the user turns by dragging with the left mouse
 * button, and stores the turn in degrees in the static angle. Each OnGUI pass flips the mouse
 * position into GUI coordinates, updates angle during a drag that began inside rect, and draws the
 * texture rotated about rect's centre.
 */
using UnityEngine;

public class steering : MonoBehaviour {
	
	public Texture2D texture;
	public Vector2 size = new Vector2(128.0f, 128.0f);
	private Vector2 pos = new Vector2(0.0f, 0.0f);
	
	private Rect rect;
	private Vector2 pivot;
	private bool rotating;
	private float initialMouseAngle;
	private bool nowLerp;
	
	public static float angle=0;
	
	// Use this for initialization
	void Start () {
		UpdateSettings();
	}
	
	void UpdateSettings()
	{
		pos  = new Vector2(transform.localPosition.x,transform.localPosition.y);
		// Centres the rect on the local position; pos (200,150) with size 128 gives x 136 and y
		// 86.
		rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
		pivot  = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
	}
	
	void OnGUI()
	{
		if (Application.isEditor)
			UpdateSettings();
		
		Vector2 mousePos = Input.mousePosition;
		mousePos.y = Screen.height - mousePos.y;
		
		
		if(Input.GetMouseButtonDown(0) && rect.Contains(mousePos))
		{
			Vector2 direction = mousePos - pivot;
			// Subtracting the current angle lets the wheel carry on from where it is instead of
			// snapping to the cursor.
			initialMouseAngle = Mathf.Atan2(direction.y, direction.x) - angle * Mathf.Deg2Rad; // NOTE: "- angle" is not a must, it just starts from last angle
			rotating = true;
		}
		else if(Input.GetMouseButton(0) && rotating)
		{
			Vector2 direction = mousePos - pivot;
			angle = (Mathf.Atan2(direction.y, direction.x) - initialMouseAngle) * Mathf.Rad2Deg;
			print("value of angle" +angle);
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// On release the wheel resets to 0.1 degrees, not the last drag angle.
			angle=0.1f;
			rotating = false;
		}
		
		Matrix4x4 guiMatrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
		// Restoring the matrix keeps later GUI drawing unrotated.
		GUI.matrix = guiMatrix;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
