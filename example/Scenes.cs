// The host's part: builds the menu (level 0) and the game (level 1) as the editor's scenes would,
// every reference the scripts use wired, the hidden parts off at first. The tests build them here too.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes of the build and keeps what the screen shows
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Both hold only what Label and Button made for the current scene; Clear empties them at each
	/// build, and they feed Program.Screen and the button commands.
	/// </summary>
	public static readonly List<Text> texts = new List<Text>();
	/// <summary>
	/// Ignoring case lets a typed "play" reach the Play button; a second button of the same name
	/// would replace the first here.
	/// </summary>
	public static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>(StringComparer.OrdinalIgnoreCase);
	public static UnityAdsButton ads; //the menu's, for scene N
	public static PlayerMovement p1;
	public static PlayerMovementTwo p2;
	public static BoxCollider2D head1, head2;

	/// <summary>
	/// Starts the game at the menu
	/// </summary>
	public static void Start()
	{
		// The order of the builders is the level order: Menu is level 0 and Game level 1, the
		// numbers LoadLevel and ChangeToScene take.
		Application.Boot(Menu, Game);
	}

	static void Menu()
	{
		Clear();
		var menu = new GameObject("Menu").AddComponent<MenuScript>();
		ads = new GameObject("Ads").AddComponent<UnityAdsButton>();
		menu.playBut = Button("Play", menu.GoToPlayMode).gameObject;
		menu.howBut = Button("How", menu.GoToHowMode).gameObject;
		Button("Exit", menu.ExitGame);
		menu.returnBut = Button("Return", menu.ReturnBut, false);
		menu.returnButGO = menu.returnBut.gameObject;
		menu.returnIm = Image(menu.returnBut);
		menu.returnText = Label("return text", "Return", false);
		menu.howTutText = Label("how-to text", "P1: W jumps, S kicks. P2: E jumps, D kicks. A foot on the other's head scores; 10 wins.", false);
	}

	static void Game()
	{
		Clear();
		// This object matters only for its "base" tag: while one exists, Rigidbody2D.Simulate
		// treats y = 0 as the ground and names this object in the collision it sends.
		new GameObject("Ground").tag = "base";
		// The sign of the x scale is the facing Program.Player reports: 5 for Player 1 at x = -3
		// gives right, -5 for Player 2 at x = 3 gives left.
		var one = Body("Player 1", -3f, 5f);
		var two = Body("Player 2", 3f, -5f);
		p1 = one.AddComponent<PlayerMovement>();
		p2 = two.AddComponent<PlayerMovementTwo>();
		p1.p2 = p2;
		p2.p1 = p1;
		p1.anim = one.AddComponent<Animator>();
		p2.anim = two.AddComponent<Animator>();
		p1.rigidbody2d = one.AddComponent<Rigidbody2D>();
		p2.rigidbody2d = two.AddComponent<Rigidbody2D>();
		var foot1 = new GameObject("Foot 1").AddComponent<Foot1Script>();
		var foot2 = new GameObject("Foot 2").AddComponent<Foot2Script>();
		// Each foot collider sits on the object of its foot script, so Touch sends
		// OnTriggerEnter2D to that script, while the player script holds the same collider as
		// col2d.
		p1.col2d = foot1.gameObject.AddComponent<BoxCollider2D>();
		p2.col2d = foot2.gameObject.AddComponent<BoxCollider2D>();
		foot1.Slap = Sound("slap 1");
		foot2.Slap = Sound("slap 2");
		// The chained assignments set both the foot script's target and the static the hit
		// commands use: foot 1 meets head 2 and foot 2 meets head 1.
		foot1.head2 = head2 = Head("Head 2");
		foot2.head1 = head1 = Head("Head 1");
		Script<P1Score>().p1text = Label("P1Score", "0");
		Script<P2Score>().p2text = Label("P2Score", "0");

		var again = Script<PlayAgainScript>();
		again.playAgainText = Label("play-again text", "Play again?", false);
		again.YesBut = Button("Yes", again.PlayAgainYes, false);
		again.NoBut = Button("No", again.PlayAgainNo, false);
		again.YesIm = Image(again.YesBut);
		again.NoIm = Image(again.NoBut);
		again.Yestext = Label("yes text", "Yes", false);
		again.Notext = Label("no text", "No", false);

		var jump1 = Script<JumpSfx>();
		var kick1 = Script<B1Script>();
		var jump2 = Script<Jump2Sfx>();
		var kick2 = Script<B2Script>();
		jump1.jumpSfx = Sound("jump 1");
		kick1.kickSfx1 = Sound("kick 1");
		jump2.jumpSfx2 = Sound("jump 2");
		kick2.kickSfx2 = Sound("kick 2");
		// The cast to Action makes + combine delegates, so a click runs the player's method first
		// and the sound script's second; the tests expect that order in the printed lines.
		jump1.A1 = Button("A1", (Action)p1.TouchUp + jump1.JumpSfxM);
		kick1.B1 = Button("B1", (Action)p1.TouchKick + kick1.Kicksfx);
		jump2.A2 = Button("A2", (Action)p2.TouchUp + jump2.JumpSfxM2);
		kick2.B2 = Button("B2", (Action)p2.TouchKick + kick2.Kicksfx2);
	}

	static void Clear()
	{
		texts.Clear();
		buttons.Clear();
		p1 = null;
		p2 = null;
	}

	static T Script<T>() where T : Component, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	static GameObject Body(string name, float x, float facing)
	{
		var body = new GameObject(name);
		body.transform.position = new Vector3(x, 0f, 0f); //on the ground
		body.transform.localScale = new Vector3(facing, 5f, 0f);
		return body;
	}

	static BoxCollider2D Head(string name)
	{
		var head = new GameObject(name);
		head.tag = "Head";
		return head.AddComponent<BoxCollider2D>();
	}

	static AudioSource Sound(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	static Text Label(string name, string text, bool shown = true)
	{
		var label = new GameObject(name).AddComponent<Text>();
		label.text = text;
		label.enabled = shown;
		texts.Add(label);
		return label;
	}

	static Button Button(string name, Action click, bool shown = true)
	{
		var button = new GameObject(name).AddComponent<Button>();
		button.onClick = click;
		button.enabled = shown;
		buttons[name] = button;
		return button;
	}

	static Image Image(Button button)
	{
		var image = button.gameObject.AddComponent<Image>();
		image.enabled = false;
		return image;
	}
}
