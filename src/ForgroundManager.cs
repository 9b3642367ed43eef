using UnityEngine;

/// <summary>
/// Swaps the Forground object's bush between three and puts it on the left or the right; while
/// ShowBushSetting is set it draws its panel of FishGui's menu.
/// </summary>
public class ForgroundManager : MonoBehaviour {
	public bool ShowBushSetting = false;
	public float sideOffsetX = 3.0f;//distance of the bush from the middle
	GameObject _forground;
	Texture2D _backImage;
	Texture2D[] _bushTextures;
	string[] bushTexture = new string[] {"bush_01","bush_02","bush_03"};
	
	void Awake(){
		_forground = GameObject.Find("Forground");
		_backImage = Resources.Load("back") as Texture2D;
		_bushTextures = new Texture2D[bushTexture.Length];
		for(int i=0;i<bushTexture.Length;i++){
			_bushTextures[i] = Resources.Load(bushTexture[i]) as Texture2D;
		}
	}
	public void ChangeForground(int i){
		_forground.renderer.material.SetTexture("_MainTex",_bushTextures[i]);
	}
	/// <summary>
	/// 0 puts the bush on the left, 1 on the right.
	/// </summary>
	public void ChangeSide(int i){
		Vector3 p = _forground.transform.position;
		_forground.transform.position = new Vector3(i == 0 ? -sideOffsetX : sideOffsetX, p.y, p.z);
	}
	void OnGUI(){
		if(ShowBushSetting){
			int _w = Screen.width;
			int _h = Screen.height;
			for(int i=0;i<_bushTextures.Length;i++){
				if(GUI.Button(new Rect((int)(_w*0.12f) + i*(int)(_w*0.18f),(int)(_h*0.1f),(int)(_w*0.16f),(int)(_h*0.3f)),_bushTextures[i])){
					ChangeForground(i);
				}
			}
			if(GUI.Button(new Rect((int)(_w*0.12f),(int)(_h*0.45f),(int)(_w*0.16f),(int)(_h*0.07f)),"Left")){
				ChangeSide(0);
			}
			if(GUI.Button(new Rect((int)(_w*0.3f),(int)(_h*0.45f),(int)(_w*0.16f),(int)(_h*0.07f)),"Right")){
				ChangeSide(1);
			}
			if(GUI.Button(new Rect((int)(_w*0.7f),(int)(_h*0.5f),(int)(_w*0.2f),(int)(_w*0.2f)),_backImage)){
				SendMessage("hideForSetting",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
