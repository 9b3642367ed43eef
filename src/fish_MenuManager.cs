using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the fish page: the 57 fish thumbnails, 24 a page; a top menu of the ten spawn points,
/// five a page, each with the thumbnail of its fish; four arrows that turn those pages; a return
/// button. All are parented to this object and hidden until shown. A spawn point picked in the
/// top menu gets the kind of the thumbnail tapped next.
/// </summary>
public class fish_MenuManager : MonoBehaviour {
	
	const int THUMBS_PER_PAGE = 24;
	const int TOP_MENU_PER_PAGE = 5;
	public bool FishMenuIsShowing = false;
	public PAGE CurrentPage = PAGE.NUMBER_1;//thumbnail page
	public PAGE CurrentFishTopMenuPage = PAGE.NUMBER_1;//NUMBER_1 or NUMBER_2
	GameObject _returnBTN;
	public GUITexture _returnBTN_texture;
	Main_MenuManager _mainMenuS;
	List<GameObject> _spawnPointList;
	int _selectedSpawnPoint = 0;
	public GUITexture[] _fishThumbsArr;//index is the fish kind
	public GUIText[] topMenuFish_textshow;//index is the spawn point
	public GUITexture[] topMenuFish_textureShow;
	/// <summary>
	/// 0 previous and 1 next thumbnail page, right of the thumbnails; 2 and 3 top menu page
	/// NUMBER_1 and NUMBER_2, right of the top menu.
	/// </summary>
	public GUITexture[] _arrows;
	string[] arrowTexture = new string[] {"arrow_left","arrow_right","arrow_left","arrow_right"};
	string path = "Fish-Project/Texture/thumbs/f";
	void Awake(){
		_returnBTN = Instantiate(Resources.Load("Back_BTN"),Vector3.zero,Quaternion.identity) as GameObject;
		_mainMenuS =  GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
	}
	/// <summary>
	/// Positions are lower-left corners (texts: top-left), all below 0.85 so that nothing lies
	/// under "Fishes setting" (0.865 to 0.95), the main menu entry that opens this page.
	/// </summary>
	void Start () {
		_spawnPointList = GameObject.Find("FishGui").GetComponent<FishManager>().SpawnPoint;
		_fishThumbsArr = new GUITexture[57];
		for(int i=0;i<_fishThumbsArr.Length;i++){
			// Three rows of eight a page, from the top left: index 33 is page two, row two, column two.
			int k = i % THUMBS_PER_PAGE;
			_fishThumbsArr[i] = newElement<GUITexture>("FishThumb_" + i, new Vector3(0.05f+(k%8)*0.095f, 0.43f-(k/8)*0.19f, 7));
			_fishThumbsArr[i].texture = Resources.Load(path + (i + 1)) as Texture;
		}
		topMenuFish_textshow = new GUIText[_spawnPointList.Count];
		topMenuFish_textureShow = new GUITexture[_spawnPointList.Count];
		for(int i=0;i<topMenuFish_textshow.Length;i++){
			float x = 0.05f+(i%TOP_MENU_PER_PAGE)*0.16f;
			topMenuFish_textshow[i] = newElement<GUIText>("TopMenuText_" + i, new Vector3(x, 0.85f, 10));
			topMenuFish_textshow[i].text = "Fish " + (i + 1);
			topMenuFish_textureShow[i] = newElement<GUITexture>("TopMenuTexture_" + i, new Vector3(x, 0.63f, 7));
		}
		_arrows = new GUITexture[arrowTexture.Length];
		for(int i=0;i<_arrows.Length;i++){
			_arrows[i] = newElement<GUITexture>("Arrow_" + i, new Vector3(0.85f+(i%2)*0.07f, i<2 ? 0.27f : 0.67f, 12));
			_arrows[i].texture = Resources.Load(arrowTexture[i]) as Texture;
		}
		_returnBTN.transform.parent = gameObject.transform;
		_returnBTN.SetActive(false);
		_returnBTN.transform.position = new Vector3(0.86f,0.8f,12);
		_returnBTN_texture = _returnBTN.GetComponent<GUITexture>();
	}
	T newElement<T>(string name, Vector3 position) where T : Component, new() {
		GameObject tempObj = new GameObject(name);
		tempObj.transform.position = position;
		tempObj.transform.parent = gameObject.transform;
		tempObj.SetActive(false);
		return tempObj.AddComponent<T>();
	}
	/// <summary>
	/// Shows only the current thumbnail page and top menu page, and sets each top menu texture
	/// from its spawn point's current kind.
	/// </summary>
	public void showSetting(bool V){
		for(int i=0;i<_fishThumbsArr.Length;i++){
			_fishThumbsArr[i].gameObject.SetActive(V && i/THUMBS_PER_PAGE == (int)CurrentPage);
		}
		for(int i=0;i<topMenuFish_textshow.Length;i++){
			bool onPage = V && i/TOP_MENU_PER_PAGE == (int)CurrentFishTopMenuPage;
			topMenuFish_textshow[i].gameObject.SetActive(onPage);
			topMenuFish_textureShow[i].gameObject.SetActive(onPage);
			topMenuFish_textureShow[i].texture = _fishThumbsArr[_spawnPointList[i].GetComponent<spawn_script>()._fishType].texture;
		}
		for(int i=0;i<_arrows.Length;i++){
			_arrows[i].gameObject.SetActive(V);
		}
		FishMenuIsShowing = V;
		_returnBTN.SetActive(V);
	}
	/// <summary>
	/// u is the main menu's font size (61 at 1280 wide with ratio 0.048): thumbnails and top menu
	/// textures 1.7u square, top menu texts 0.6u, arrows u square, the return button 2u square.
	/// </summary>
	public void resizeFontMenu(float ratio){
		int u = (int)(Screen.width*ratio);
		Rect thumbRect = new Rect(0,0,(int)(1.7f*u),(int)(1.7f*u));
		for(int i=0;i<_fishThumbsArr.Length;i++){
			_fishThumbsArr[i].pixelInset = thumbRect;
		}
		for(int i=0;i<topMenuFish_textshow.Length;i++){
			topMenuFish_textshow[i].fontSize = (int)(0.6f*u);
			topMenuFish_textureShow[i].pixelInset = thumbRect;
		}
		for(int i=0;i<_arrows.Length;i++){
			_arrows[i].pixelInset = new Rect(0,0,u,u);
		}
		_returnBTN_texture.pixelInset = new Rect(0,0,2*u,2*u);
	}
	/// <summary>
	/// Turns a page (see _arrows), staying within NUMBER_1..NUMBER_3, and shows it.
	/// </summary>
	public void ButtonNum(int i){
		switch(i){
		case 0: if(CurrentPage != PAGE.NUMBER_1) CurrentPage--; break;
		case 1: if(CurrentPage != PAGE.NUMBER_3) CurrentPage++; break;
		case 2: CurrentFishTopMenuPage = PAGE.NUMBER_1; break;
		case 3: CurrentFishTopMenuPage = PAGE.NUMBER_2; break;
		}
		showSetting(true);
	}
	public void ChooseFishTopMenu(int i){
		_selectedSpawnPoint = i;
	}
	/// <summary>
	/// Kinds at or above TouchManager.NumOfFishAvailable are locked and ignored.
	/// </summary>
	public void ChooseFish(int i){
		if(i < TouchManager.NumOfFishAvailable){
			_spawnPointList[_selectedSpawnPoint].GetComponent<spawn_script>().changeFishBody(i);
			topMenuFish_textureShow[_selectedSpawnPoint].texture = _fishThumbsArr[i].texture;
		}
	}
	/// <summary>
	/// The page shows as v says and the main menu as !v; the return button passes false.
	/// </summary>
	public void Back_FUNC(bool v){
		showSetting(v);
		_mainMenuS.showMainMenu(!v);
	}
}
