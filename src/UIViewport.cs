using UnityEngine;


/// <summary>
/// Attaching this script to a camera will sync it up to a 9-slice sprite in the scene.
/// The resulting effect is similar to the UIStretch script, except instead of stretching
/// a 9-slice sprite's borders, you're moving the camera around, preserving its aspect ratio.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Screen y grows upward, so the bottom-right marker gives the lower edge. E.g. tl.x
			// 100, br.x 500 on a 1000-pixel screen gives x 0.1, width 0.4.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			
			// Scaling by the rect's height keeps the world scale of a full-screen fullSize view.
			float myFullSize = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != myFullSize) mCam.orthographicSize = myFullSize;
		}
	}
}
