using UnityEngine;

/// <summary>
/// A spawn point: builds one fish body under itself and changes its kind by swapping the texture.
/// </summary>
public class spawn_script : MonoBehaviour {
	public GameObject _fishBody;
	public int _fishType;
	private string path = "Fish-Project/Texture/f";
	
	public void createFish(int k){
		_fishBody = new GameObject("fish_body");
		_fishBody.AddComponent<MeshRenderer>();
		_fishBody.transform.parent = transform;
		_fishBody.transform.position = transform.position;
		changeFishBody(k);
	}
	/// <summary>
	/// Kinds are 0-based like FishGui's thumbnails: kind k wears texture f + (k + 1).
	/// </summary>
	public void changeFishBody(int k){
		_fishType = k;
		Texture2D _fishTexture = Resources.Load(path + (k + 1)) as Texture2D;
		_fishBody.renderer.material.SetTexture("_MainTex",_fishTexture);
	}
	public void enableFishBody(bool v){
		_fishBody.SetActive(v);
	}
}
