using UnityEngine;

/// <summary>
/// On the runner's trail: hides the trail while TrailState is 0, so the jump back to (5,0) after a
/// wall hit draws no streak.
/// </summary>
public class TrailController : MonoBehaviour {
	public static int TrailState = 1;
	TrailRenderer tr;

	void Start () {
		tr = GetComponent<TrailRenderer>();
	}

	void Update () {
		tr.enabled = TrailState != 0;
	}
}
