/*
 * Zooms and pans a UITexture by rewriting its uvRect every frame, also in the editor. size works
 * as a zoom percentage clamped to [0.1, maxSize], and the UV extent is 100 / size, shaped by the
 * aspect ratio. position shifts the window in pixels away from the centered view.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureMaskClipper : MonoBehaviour {

	public static float maxSize;
	public Vector2 position = new Vector2(0, 0);
	public float size = 1f;
	private float _size;
	private bool baseOnHeight = false;
	private int wh;
	private UITexture tex;
	
	void Awake () {
		tex = GetComponent<UITexture>();
		// Integer arithmetic: a 400x200 texture gives 300 * 400 / 200 = 600, and fractions are
		// truncated.
		maxSize = 300 * tex.width / tex.height;
	}

	void Start () {
		baseOnHeight = tex.height > tex.width;
		wh = baseOnHeight ? tex.height : tex.width;
	}
	
	void Update () {
		maxSize = 300 * tex.width / tex.height;
		size = Mathf.Clamp(size, 0.1f, maxSize);
		// For example, size 100 gives an extent of 1, the whole texture; size 200 gives 0.5, a 2x
		// zoom.
		_size = 1f / (0.01f * size);
		baseOnHeight = tex.height > tex.width;
		Vector2 currect_uvRect_wh = _size * CheckuvWH(baseOnHeight);
		tex.uvRect = new Rect(CheckuvPosition(position, currect_uvRect_wh), currect_uvRect_wh);
	}
	
	Vector2 CheckuvWH (bool b) {
		return b ? new Vector2((float)tex.width / tex.height, 1) : new Vector2(1, (float)tex.height / tex.width);
	}
	
	Vector2 CheckuvPosition (Vector2 pos, Vector2 rect) {
		// The -0.5 * (extent - 1) term keeps the window centered, e.g. extent 0.5 gives offset
		// 0.25.
		return new Vector2(-0.5f * (rect.x - 1) - rect.x * pos.x / tex.width, -0.5f * (rect.y - 1) - rect.y * pos.y / tex.height);
	}
}
