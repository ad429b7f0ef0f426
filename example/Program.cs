// The host: builds the scene, then runs a frame for each input line.
using UnityEngine;
using UnityEngine.UI;
using InitScriptName;
using static System.Console;

// Wires up by hand a camera, a star, a loader with a hidden panel, a Monster with a ShootFx and
// two Animators, a catapult Grid whose Busy is a Ball, and a hidden booster panel, then plays
// commands from standard input. Each line sets that frame's input or game state, the stub player
// loop advances, and a status line reports the cannon, animators, star, panels, gems and booster
// stock.
Camera.main = new GameObject ("Main Camera").AddComponent<Camera> ();
var star = new GameObject ("TargetStar").AddComponent<TargetStarCustom> ();
var loader = new GameObject ("LoadLevelManager").AddComponent<LoadLevelManager> ();
loader.panel = new GameObject ("LoadingPanel");
loader.panel.SetActive (false);
var monster = new GameObject ("Monster");
var fx = monster.AddComponent<ShootFx> ();
fx.mon_animator = monster.AddComponent<Animator> ();
fx.cannon_animator = new GameObject ("Cannon", monster.transform).AddComponent<Animator> ();
fx.cannon_head = fx.cannon_animator.transform;
new GameObject ("boxCatapult", monster.transform).AddComponent<Grid> ().Busy = new GameObject ("Ball").AddComponent<ball> ().gameObject;
var canvas = new GameObject ("Canvas");
var shop = new GameObject ("BoosterPanel", canvas.transform);
shop.SetActive (false);
var panel = shop.AddComponent<BoosterPanel> ();
panel.boosterPanel = shop;
panel.buyCoinsPanel = new GameObject ("BuyCoinsPanel", canvas.transform);
panel.buyCoinsPanel.SetActive (false);
// All four icon fields share one Image instance.
panel.mainIcon = panel.icon1 = panel.icon2 = panel.icon3 = new Image ();
panel.title = new Text ();
panel.description = new Text ();
(panel.bombTitle, panel.rainbowTitle, panel.bonusTitle) = ("Bomb", "Rainbow", "Five balls");
InitScript.Gems = 100;

// A zero-second frame before any input runs Start and a first Update for every behaviour created
// above.
MonoBehaviour.Frame (0);
for (string line; (line = ReadLine ()) != null;)
{
	var w = line.Split (' ');
	// held and released are recomputed from each line, so a press or a release lasts only one
	// frame.
	Input.held = w[0] == "aim";
	Input.released = w[0] == "release";
	InputWrapper.isCursorOverUI = line.EndsWith (" ui");
	float seconds = 0;
	switch (w[0])
	{
	case "aim":
		Input.mousePosition = new (float.Parse (w[1]), float.Parse (w[2]), 0);
		break;
	case "wait":
		seconds = float.Parse (w[1]);
		break;
	case "status":
		GamePlay.Instance.GameStatus = System.Enum.Parse<EGameStatus> (w[1]);
		break;
	case "booster":
		panel.ShowBooster (System.Enum.Parse<BoostType> (w[1]));
		break;
	// A count after buy goes to the int overload; a bare buy uses the other one.
	case "buy" when w.Length > 1:
		panel.PurchaseBooster (int.Parse (w[1]));
		break;
	case "buy":
		panel.PurchaseBooster ();
		break;
	case "load":
		LoadLevelManager.LoadLevel (w[1]);
		break;
	}
	MonoBehaviour.Frame (seconds);
	WriteLine ($"cannon {fx.cannon_head.rotation.eulerAngles.z:0} {fx.cannon_animator.state}, monster {fx.mon_animator.state}, star y {star.transform.localPosition.y}, loading {loader.panel.activeSelf}, booster {shop.activeSelf} {panel.title.text}, coins {panel.buyCoinsPanel.activeSelf}, gems {InitScript.Gems}, stock {Stock (0)} {Stock (1)} {Stock (2)}");
}
MonoBehaviour.Quit ();

// Reads the stock key named after the enum member, so Stock (0) reads BombBallBoost.
int Stock (int type) => PlayerPrefs.GetInt ("" + (BoostType) type);
