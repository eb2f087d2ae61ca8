// The scenes that Unity's editor holds, built in code: every object, tag, component and field value that
// the scripts read. Art is blank placeholders: a Mesh, Material, Sprite or AnimationClip with a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register fills Host.scenes with one builder per scene name, and Host.Load runs a builder after
/// clearing the old objects. Its building flag stays set during the build, so the printing setters
/// used here stay silent until Awake runs.
/// </summary>
public static class Scenes
{
	public const string First = "Loading";
	public const string Version = "1.0";
	/// <summary>
	/// Used both as LeaderBoardSave.size, the number of saved places, and as the number of Place
	/// labels in LeaderBoard, so saved places and shown rows stay one to one; it must fit in a
	/// byte.
	/// </summary>
	public const int Places = 10;
	/// <summary>One game scene per background, in BackGroundSet's order.</summary>
	public static readonly string[] Backgrounds = { "Global", "Global2", "Global3" };
	/// <summary>The tiles from the start floor back, S small and B big; an axe hangs over the last.</summary>
	public const string Row = "SBSSBBSBSBBSSBSBBSSBSSBBSBSBSSBB";
	/// <summary>
	/// Tile numbers as Game counts them: 1 is Row[0], and 0 is the start floor. Each must be at
	/// most Row.Length, and each gets a crystal at TileZ(tile), for example tile 2 at z -12.5.
	/// </summary>
	public static readonly int[] CrystalTiles = { 2, 3, 5, 6 };
	/// <summary>
	/// SkinPrice and SkinTupe are read together by skin index, so both need exactly 13 entries, the
	/// count that Skins, Game and Loading use.
	/// </summary>
	public static readonly int[] SkinPrice = { 0, 2, 10, 25, 50, 100, 10, 25, 50, 75, 100, 150, 7 };
	public static readonly byte[] SkinTupe = { 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 3 };
	/// <summary>
	/// Read by index 0 to 2 in Background, matching its max of 3.
	/// </summary>
	static readonly int[] groundPrice = { 0, 20, 30 };
	static readonly byte[] groundTupe = { 1, 1, 2 };
	/// <summary>
	/// priceMoney holds the nonzero SkinPrice entries whose SkinTupe is 1, and priceRecord the
	/// entries whose SkinTupe is 2. The same arrays go to Server, SHOP and SHOP_GROUND.
	/// </summary>
	static readonly int[] priceMoney = { 2, 10, 25, 50, 100 };
	static readonly int[] priceRecord = { 10, 25, 50, 75, 100, 150 };
	/// <summary>
	/// The tile height is given as an offset below 0.635, the cube's starting height in Game, which
	/// makes it about -0.2332.
	/// </summary>
	const float floorY = 0.635f - 0.8682249f;

	/// <summary>
	/// Must run before the first Host.Load. The three background names share the Game builder, so
	/// those scenes differ only in the sky's name, which reads Application.loadedLevelName.
	/// </summary>
	public static void Register ()
	{
		Host.scenes[First] = Loading;
		foreach (string scene in Backgrounds)
			Host.scenes[scene] = Game;
		Host.scenes["LEADERBOARD"] = LeaderBoard;
		Host.scenes["SHOP_Selection"] = Selection;
		Host.scenes["SHOP_SKINS"] = Skins;
		Host.scenes["SHOP_BACKGROUND"] = Background;
	}

	/// <summary>
	/// Tile 0, the start floor, sits at z -7.5, and each later tile is 2.5 further along negative
	/// z, so the last tile, 32, sits at -87.5.
	/// </summary>
	public static float TileZ (int tile)
	{
		return -7.5f - 2.5f * tile;
	}

	static Vector3 At (float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	static GameObject Obj (string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	static T Named<T> (string name) where T : Object, new()
	{
		return new T { name = name };
	}

	/// <summary>
	/// Makes count distinct objects named name0 to name(count-1); Set&lt;Mesh&gt;("Skin", 13) gives
	/// Skin0 to Skin12. Each scene builds its own set, and MeshFilter compares by reference.
	/// </summary>
	static T[] Set<T> (string name, int count) where T : Object, new()
	{
		return Enumerable.Range(0, count).Select(i => Named<T>(name + i)).ToArray();
	}

	static Text Label (string name, string text = "")
	{
		Text label = Obj(name).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Host.Click finds buttons only by method and calls that method by reflection on target. The
	/// string must name a parameterless method of target's type, or the click does nothing.
	/// </summary>
	static Button Button (string name, MonoBehaviour target, string method, GameObject parent = null)
	{
		Button button = Obj(name, parent).AddComponent<Button>();
		button.onClickTarget = target;
		button.onClickMethod = method;
		return button;
	}

	static Image Arrow (Button button, float alpha)
	{
		Image image = button.gameObject.AddComponent<Image>();
		image.color = new Color(1, 1, 1, alpha);
		return image;
	}

	/// <summary>
	/// Camera.main looks up the first active object tagged MainCamera, so each scene builds one.
	/// </summary>
	static Transform MainCamera (Vector3 at)
	{
		GameObject camera = Obj("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = at;
		return camera.transform;
	}

	/// <summary>
	/// Keeps the object's current y, so callers set y before calling this. The translate component
	/// moves the object itself.
	/// </summary>
	static GameObject Slide (GameObject obj, float z)
	{
		obj.transform.position = At(0, obj.transform.position.y, z);
		obj.AddComponent<translate>().floor = obj.transform;
		return obj;
	}

	/// <summary>
	/// GPSLogin answers with SendMessage on its own object, so StartScene must sit on the same
	/// object to get SUCCESS.
	/// </summary>
	static void Loading ()
	{
		GameObject loading = Obj("Loading");
		loading.AddComponent<StartScene>().scenes = Backgrounds;
		loading.AddComponent<XMLVERSOIN>().versionGame = Version;
		loading.AddComponent<GPSLogin>();
		GameObject cube = Obj("Cube");
		StartSkin skin = cube.AddComponent<StartSkin>();
		skin.skinsArr = Set<Mesh>("Skin", 13);
		skin.skinsMatArr = Set<Material>("Skin", 13);
		skin.AngleArr = Enumerable.Repeat(45, 13).ToArray();
		skin.cubeSkin = cube.AddComponent<MeshFilter>();
		skin.cubeSkinMat = cube.AddComponent<MeshRenderer>();
		skin.cubeTr = cube.transform;
	}

	static void Game ()
	{
		GameObject cube = Obj("Cube");
		// FloorServer finds this object by the Player tag and sends CheckFloorFinal to it.
		// LeaderBoardSave sits here too, so a message sent to this object reaches it as well as
		// Server.
		cube.tag = "Player";
		cube.transform.position = At(0, 0.635f, -6.135f);
		Server server = cube.AddComponent<Server>();
		cube.AddComponent<LeaderBoardSave>().size = Places;
		server.cube = cube.transform;
		server.cubeSkin = cube.AddComponent<MeshFilter>();
		server.cubeSkinMat = cube.AddComponent<MeshRenderer>();
		server.skinsArr = Set<Mesh>("Skin", 13);
		server.skinsMatArr = Set<Material>("Skin", 13);
		server.cubeChild = Obj("CubeModel", cube);
		server.cubeChild.AddComponent<Animation>().clip = Named<AnimationClip>("CubeDown");
		server.cubeChild.AddComponent<CubeDown>();
		server.cameraPos = MainCamera(At(0, 10, -14));
		server.cameraPos.eulerAngles = At(30, 225, 0);
		server.shopPriceMoney = priceMoney;
		server.shopPriceRecord = priceRecord;
		server.floorArr = new GameObject[0];

		// The start floor gets no Floor tag and no FloorServer.
		server.floorStart = Slide(Obj("StartFloor"), TileZ(0)).transform;
		// Row[tile - 1] because tile 0 is the start floor. For example, tile 2 reads Row[1], 'B',
		// so it is a big tile.
		for (int tile = 1; tile <= Row.Length; tile++)
		{
			GameObject floor = Obj("Tile" + tile);
			floor.tag = "Floor";
			floor.transform.position = At(0, floorY, 0);
			FloorServer check = Slide(floor, TileZ(tile)).AddComponent<FloorServer>();
			check.small = Row[tile - 1] == 'S';
			check.floorChild = floor.transform;
			floor.AddComponent<Animation>().clip = Named<AnimationClip>("FloorDown");
		}
		foreach (int tile in CrystalTiles)
		{
			GameObject crystal = Obj("Crystal" + tile);
			crystal.transform.position = At(0, 0.6f, 0);
			MoneyServer money = Slide(crystal, TileZ(tile)).AddComponent<MoneyServer>();
			money.particalMoney = crystal.AddComponent<ParticleSystem>();
			money.money = Obj("Gem" + tile, crystal).transform;
			money.textMoney = Obj("CrystalText" + tile, crystal);
			// Set directly, since the text isn't slid. It sits 0.8 above the crystal's height of
			// 0.6 at the same z.
			money.textMoney.transform.position = At(0, 1.4f, TileZ(tile));
			FloatingText text = money.textMoney.AddComponent<FloatingText>();
			text.textPos = money.textMoney.transform;
			text.textMesh = money.textMoney.AddComponent<TextMesh>();
			text.parent = crystal;
		}
		GameObject axeObj = Obj("Axe");
		axeObj.transform.position = At(0, 1, 0);
		// TileZ(Row.Length) puts the axe over the last tile, at z -87.5.
		Axe axe = Slide(axeObj, TileZ(Row.Length)).AddComponent<Axe>();
		axe.axeTr = axeObj.transform;
		axe.AxeRenderer = axeObj.AddComponent<MeshRenderer>();
		axe.AxeRenderer.material = axe.DefaultMaterial = Named<Material>("Axe");
		axe.GlowMaterial = Named<Material>("AxeGlow");
		axe.GlowMaterial.SetColor("_EmissionColor", new Color(0.35f, 0.35f, 0.35f));

		// Host.Load sets loadedLevelName before calling the builder, so in Global2 this object is
		// "Sky Global2".
		GameObject sky = Obj("Sky " + Application.loadedLevelName);
		sky.transform.position = At(0, 20, -60);
		sky.transform.eulerAngles = At(0, 270, 0);
		SkyScroller scroller = sky.AddComponent<SkyScroller>();
		scroller.SkyTransform = sky.transform;
		// startPos matches the sky's starting z of -60.
		scroller.startPos = -60;
		scroller.endPos = 20;
		GameObject music = Obj("Music");
		music.tag = "Audio";
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioServer>();
		server.ADS = Obj("ADS");
		server.ADS.AddComponent<LederBoard>().leaderboardID = "best_score";
		server.noads = Obj("NoAds");
		server.particle = Obj("Particles").AddComponent<ParticleSystem>();

		server.canvasAnim = Obj("Canvas").AddComponent<Animation>();
		server.menuInAnim = Named<AnimationClip>("MenuIn");
		server.menuOutAnim = Named<AnimationClip>("MenuOut");
		server.deadInAnim = Named<AnimationClip>("DeadIn");
		server.deadOutAnim = Named<AnimationClip>("DeadOut");
		server.counJumpText = Label("Score", "0");
		server.hightscoreText = Label("Best");
		server.hightscoreJumpMenuText = Label("Crystals");
		server.hightscoreMenuText = Label("DeadBest");
		server.ScoreMenuText = Label("DeadScore");
		server.NEWSCORETextObj = Label("NewBest", "NEW BEST");
		// During the build, Say is muted, so hiding it here prints nothing.
		server.NEWSCORETextObj.enabled = false;
		server.trener = Obj("Tutor").AddComponent<Image>();
		server.audioButPlay = Named<Sprite>("sound");
		server.audioButMute = Named<Sprite>("mute");
		server.shopSpNEW = Named<Sprite>("shop NEW");
		Button sound = Button("Sound", server, "MUTE");
		server.audioBut = sound.gameObject.AddComponent<Image>();
		server.audioBut.sprite = server.audioButPlay;
		Button shop = Button("Shop", server, "OPENSHOP");
		server.shopSprite = shop.gameObject.AddComponent<Image>();
		server.shopSprite.sprite = Named<Sprite>("shop");
		server.leftBut = Button("SmallJump", server, "UPSMALL");
		server.rightBut = Button("BigJump", server, "UPBIG");
		// Host.Click passes over buttons that aren't interactable, so UPSMALL and UPBIG do nothing
		// until this is switched back on. Click still reports them as known.
		server.leftBut.interactable = server.rightBut.interactable = false;
		server.pauseBut = Button("Pause", server, "PAUSE");
		server.pauseBackGraund = Obj("PauseScreen");
		server.pauseBackGraund.active = false;
		Share share = Obj("Share").AddComponent<Share>();
		share.textMessege = "Jump the tiles!";
		share.ApplicationLink = "https://play.google.com/store/apps/details?id=YOUR_APP_PACKAGE_ID";
		server.shereList = share.gameObject;
		// The share buttons target the Share component rather than Server, but they belong to this
		// array with the rest of the menu buttons.
		server.menuBut = new[] {
			Button("Play", server, "TAPTOPLAY"), sound, shop,
			Button("Board", server, "OPENBOARD"), Button("Online", server, "HIGHTSCORESNOW"),
			Button("ShareVK", share, "SHAREVK"), Button("ShareTwitter", share, "SHARETWITTER"),
			Button("ShareFacebook", share, "SHAREFACEBOOK"),
			Button("MoreGames", server, "SHOPDANIL"), Button("Quit", server, "QUIT") };
		// Retry and Menu are kept nowhere and can be reached only by Host.Click.
		Button("Retry", server, "RETRY");
		Button("Menu", server, "MENU");
		server.Messege = Obj("UpdateMessage");
		server.Messege.active = false;
		// Parented under the inactive update message, so Click ignores OPENURL until that message
		// is shown.
		Button("Update", server, "OPENURL", server.Messege);
		GameObject logo = Obj("Logo");
		UIimageColor logoColor = logo.AddComponent<UIimageColor>();
		logoColor.textUI = logo.AddComponent<Image>();
		logoColor.color = new Color(1, 0.8f, 0.2f);
		GameObject title = Obj("Title");
		UItextColor titleColor = title.AddComponent<UItextColor>();
		titleColor.textUI = title.AddComponent<Text>();
		titleColor.color = new Color(0.2f, 0.6f, 1);
	}

	static void LeaderBoard ()
	{
		GameObject canvas = Obj("Canvas");
		LeaderBoardLoad board = canvas.AddComponent<LeaderBoardLoad>();
		// Labels Place1 to PlaceN, one per saved place.
		board.ScoreListScore = Enumerable.Range(1, Places).Select(i => Label("Place" + i)).ToArray();
		board.canvasAnim = canvas.AddComponent<Animation>();
		board.OutAnim = Named<AnimationClip>("BoardOut");
		Button("Back", board, "OPENGAME");
	}

	static void Selection ()
	{
		Shop_Selection selection = Obj("Shop").AddComponent<Shop_Selection>();
		selection.scenes = Backgrounds;
		selection.money = Label("Crystals");
		Button("Skins", selection, "SKINS_OPEN");
		Button("Backgrounds", selection, "BACKGROUND_OPEN");
		Button("Exit", selection, "EXIT");
	}

	static void Skins ()
	{
		SHOP shop = Obj("Shop").AddComponent<SHOP>();
		// cameraPos and camPos are the same transform, and finPos repeats its starting z of 0.65.
		shop.cameraPos = shop.camPos = MainCamera(At(-5, 9.26f, 0.65f));
		shop.finPos = 0.65f;
		shop.speedGlob = 5;
		shop.max = 13;
		shop.leftButt = Button("Left", shop, "LEFT");
		shop.leftButtSpr = Arrow(shop.leftButt, 0.5f);
		shop.rightButt = Button("Right", shop, "RIGHT");
		shop.rightButtSpr = Arrow(shop.rightButt, 1);
		shop.priceText = Label("Price");
		shop.buyText = Label("BuyLabel");
		shop.scrollRect = Obj("Skins").AddComponent<ScrollRect>();
		Button("Buy", shop, "BUY");
		Button("Back", shop, "OFFSETGAMEOPEN");
		shop.skinsArr = new GameObject[13];
		shop.skinsAnimArr = new Animation[13];
		// Skins stand 5 apart along z, from 0 down to -60. numb is 0-based while the Box buttons
		// and their methods count from 1, so skin 0 goes with BOX1.
		for (byte i = 0; i < 13; i++)
		{
			shop.skinsArr[i] = Obj("Skin" + i);
			shop.skinsArr[i].transform.position = At(0, 5, -5 * i);
			ShopPrice price = shop.skinsArr[i].AddComponent<ShopPrice>();
			price.price = SkinPrice[i];
			price.tupe = SkinTupe[i];
			price.numb = i;
			shop.skinsAnimArr[i] = shop.skinsArr[i].AddComponent<Animation>();
			shop.skinsAnimArr[i].clip = Named<AnimationClip>("Spin");
			Button("Box" + (i + 1), shop, "BOX" + (i + 1));
		}
		shop.shopPriceMoney = priceMoney;
		shop.shopPriceRecord = priceRecord;
		shop.scenes = Backgrounds;
	}

	static void Background ()
	{
		SHOP_GROUND shop = Obj("Shop").AddComponent<SHOP_GROUND>();
		shop.cameraPos = MainCamera(At(0, 10.28f, 0));
		shop.numb = 1;
		shop.max = 3;
		shop.leftButt = Button("Left", shop, "LEFT");
		// Left starts dimmed at alpha 0.5 and right at full alpha, as in Skins.
		shop.leftButtSpr = Arrow(shop.leftButt, 0.5f);
		shop.rightButt = Button("Right", shop, "RIGHT");
		shop.rightButtSpr = Arrow(shop.rightButt, 1);
		shop.priceText = Label("Price");
		shop.buyText = Label("BuyLabel");
		Button("Buy", shop, "BUY");
		Button("Back", shop, "OFFSETGAMEOPEN");
		shop.GroundArr = new GameObject[3];
		shop.BackGroundArr = new SpriteRenderer[3];
		shop.skyArr = new GameObject[3];
		for (byte i = 0; i < 3; i++)
		{
			shop.GroundArr[i] = Obj("Ground" + i);
			ShopPrice_GROUND price = shop.GroundArr[i].AddComponent<ShopPrice_GROUND>();
			price.price = groundPrice[i];
			price.tupe = groundTupe[i];
			price.numb = i;
			shop.BackGroundArr[i] = Obj("BackGround" + i).AddComponent<SpriteRenderer>();
			// Only the first background starts visible, at alpha 1, and only its clouds start
			// active.
			shop.BackGroundArr[i].color = new Color(1, 1, 1, i == 0 ? 1 : 0);
			shop.skyArr[i] = Obj("SkyMenager" + i);
			skyMenager sky = shop.skyArr[i].AddComponent<skyMenager>();
			sky.skyArr = new[] { Obj("Clouds" + i) };
			sky.skyArr[0].active = i == 0;
		}
		shop.shopPriceMoney = priceMoney;
		shop.shopPriceRecord = priceRecord;
		shop.scenes = Backgrounds;
	}
}
