using UnityEngine;

/// <summary>
/// Swaps the LightShaft object's texture between three styles; while ShowShaftOfLight is set it
/// draws its panel of FishGui's menu.
/// </summary>
public class LightShaftManager : MonoBehaviour {
	public bool ShowShaftOfLight = false;
	GameObject _lightShaft;
	Texture2D _backImage;
	Texture2D[] _lightTextures;
	string[] lightTexture = new string[] {"light_shaft_01","light_shaft_02","light_shaft_03"};
	
	void Awake(){
		_lightShaft = GameObject.Find("LightShaft");
		_backImage = Resources.Load("back") as Texture2D;
		_lightTextures = new Texture2D[lightTexture.Length];
		for(int i=0;i<lightTexture.Length;i++){
			_lightTextures[i] = Resources.Load(lightTexture[i]) as Texture2D;
		}
	}
	public void ChangeLightStyle(int i){
		_lightShaft.renderer.material.SetTexture("_MainTex",_lightTextures[i]);
	}
	void OnGUI(){
		if(ShowShaftOfLight){
			int _w = Screen.width;
			int _h = Screen.height;
			for(int i=0;i<_lightTextures.Length;i++){
				if(GUI.Button(new Rect((int)(_w*0.12f) + i*(int)(_w*0.18f),(int)(_h*0.1f),(int)(_w*0.16f),(int)(_h*0.3f)),_lightTextures[i])){
					ChangeLightStyle(i);
				}
			}
			// Same place and size as FishGui's own back buttons.
			if(GUI.Button(new Rect((int)(_w*0.7f),(int)(_h*0.5f),(int)(_w*0.2f),(int)(_w*0.2f)),_backImage)){
				SendMessage("hideLightingSetting",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
