/*
 * Runs the game from console commands. Start registers the scene builders, builds the first scene
 * and loads Menu, so it must run before the first command. Main then reads one line at a time,
 * echoes it and passes it to Run. Run splits the line into words and acts on the engine: it sets
 * the Engine input fields and runs frames, sends collision and trigger messages, or reads and
 * writes fields by reflection. Find, Body, GameType, Member and Text resolve names and format
 * values for Run and Show. After each command, Status prints the loaded level and
 * GameControl.buttonclicked.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using P31;

/// <summary>
/// Does the engine's part from the console: builds the first scene, loads Menu, then reads one
/// command a line (standard input, or the file named as the argument) and prints the scene and
/// the game state after each. "help" lists the commands.
/// </summary>
public static class Program
{
	/// <summary>
	/// Kept in step with the cases in Run, so a command added there belongs in this list too.
	/// </summary>
	const string help = @"commands (positions are screen pixels, y up from the bottom; 1280x800):
  load SCENE | wait SECONDS | key KEY | hold KEY [SECONDS]     keys: Escape UpArrow DownArrow
  click OBJECT | click X Y | press OBJECT|X Y | drag X Y | release [X Y]
  touch X Y PHASE                                              phases: Began Moved Stationary Ended
  collide A B | enter TRIGGER OBJECT | stay TRIGGER OBJECT [SECONDS]
  yes | no                                                     answers the open dialog
  show OBJECT | static CLASS.FIELD | pref KEY
  set OBJECT COMPONENT.FIELD VALUE | active OBJECT true|false | quit";

	public static void Main(string[] args)
	{
		// Only args[0] is used; any further arguments are ignored.
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		// The first status line shows the scene that Start loaded, before any command has run.
		Start();
		Status();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with # are skipped without an echo or a status line.
			if (line == "" || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			// This matches only the whole trimmed line: "quit now" goes to Run and is reported as
			// an unknown command.
			if (line == "quit")
				break;
			// A missing word (IndexOutOfRangeException), a bad number (FormatException) or a Find
			// failure is printed here. The loop then goes on, and the status line is still
			// printed.
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("could not do that: " + e.Message);
			}
			Status();
		}
	}

	static void Status()
	{
		Console.WriteLine("[scene " + Application.loadedLevelName + " | state " + GameControl.buttonclicked + "]");
	}

	/// <summary>
	/// Builds the first scene and loads Menu.
	/// </summary>
	public static void Start()
	{
		// Fills Engine.scenes with builders by name before Build or LoadNow needs any scene.
		Scenes.Register();
		Engine.Build(Scenes.FirstScene);
		Engine.LoadNow("Menu");
	}

	public static void Run(string line)
	{
		// RemoveEmptyEntries keeps doubled spaces from shifting the words, but tabs are not
		// separators. Main passes only trimmed, non-empty lines, so w[0] exists.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "help": Console.WriteLine(help); break;
			case "load": Engine.LoadNow(w[1]); Engine.Frame(); break;
			case "wait": Engine.Run(float.Parse(w[1])); break;
			// The key goes only into keysDown, for one frame; "hold" also fills keysHeld.
			case "key": Engine.keysDown.Add(Key(w[1])); Engine.Frame(); break;
			case "hold":
				Engine.keysDown.Add(Key(w[1]));
				Engine.keysHeld.Add(Key(w[1]));
				// Without a duration the key is held for one Engine.frameTime. Only keysHeld is
				// cleared afterwards.
				Engine.Run(w.Length > 2 ? float.Parse(w[2]) : Engine.frameTime);
				Engine.keysHeld.Clear();
				break;
			// A click takes two frames: a press frame, then a frame with mouseHeld cleared and
			// mouseUp set.
			case "click": Press(w); Engine.Frame(); Engine.mouseHeld = false; Engine.mouseUp = true; Engine.Frame(); break;
			case "press": Press(w); Engine.Frame(); break;
			// Only the pointer position changes, so a press stays held while it moves.
			case "drag": Engine.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); Engine.Frame(); break;
			case "release":
				// With fewer than two numbers the button goes up where the pointer already is.
				if (w.Length > 2)
					Engine.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
				Engine.mouseHeld = false;
				Engine.mouseUp = true;
				Engine.Frame();
				break;
			case "touch":
				// The phase name is parsed ignoring case, so "began" and "Began" both work.
				Engine.touches.Add(new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[3], true) });
				Engine.Frame();
				break;
			case "collide":
				GameObject a = Find(w[1]);
				// A gets B's collider, and Body throws before anything is sent if B has none. B
				// gets A's collider only when A has one.
				a.SendMessage("OnCollisionEnter", new Collision { collider = Body(w[2]) });
				if (a.GetComponent<Collider>() != null)
					Find(w[2]).SendMessage("OnCollisionEnter", new Collision { collider = a.GetComponent<Collider>() });
				Engine.Frame();
				break;
			case "enter":
				// Only the named object needs a collider; the trigger itself is not checked for
				// one.
				Find(w[1]).SendMessage("OnTriggerEnter", Body(w[2]));
				Engine.Frame();
				break;
			case "stay":
				GameObject trigger = Find(w[1]);
				Collider other = Body(w[2]);
				// The count is the seconds divided by frameTime, rounded. With a frame time of
				// 0.02, "stay t o 0.5" sends 25 messages over 25 frames. Without seconds the count
				// is 1; under half a frame it is 0.
				for (int i = 0; i < (w.Length > 3 ? Mathf.RoundToInt(float.Parse(w[3]) / Engine.frameTime) : 1); i++)
				{
					trigger.SendMessage("OnTriggerStay", other);
					Engine.Frame();
				}
				break;
			case "yes":
			case "no":
				// answer clears MobileNativeDialog.open before it raises OnComplete. A frame runs
				// whether or not a dialog was open.
				if (MobileNativeDialog.open == null)
					Console.WriteLine("no dialog is open");
				else
					MobileNativeDialog.open.answer(w[0] == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
				Engine.Frame();
				break;
			case "show": Show(Find(w[1])); break;
			case "static":
				// The split is at the last dot, so "A.B.c" reads member c of type A.B. A name with
				// no dot makes Substring throw.
				int dot = w[1].LastIndexOf('.');
				// A null target makes Member look for static members.
				Console.WriteLine(w[1] + " = " + Member(GameType(w[1].Substring(0, dot)), w[1].Substring(dot + 1), null));
				break;
			case "pref":
				Console.WriteLine(w[1] + " = " + (PlayerPrefs.HasKey(w[1]) ? PlayerPrefs.values[w[1]] : "(unset)"));
				break;
			case "set":
				string[] part = w[2].Split('.');
				// The component is the first one whose short type name matches. A missing
				// component or field ends in an exception that Main reports.
				Component target = Array.Find(Find(w[1]).GetComponents(), c => c.GetType().Name == part[0]);
				FieldInfo field = target.GetType().GetField(part[1], BindingFlags.Public | BindingFlags.Instance);
				// Convert.ChangeType handles primitives and strings; enum and engine struct fields
				// throw instead.
				field.SetValue(target, Convert.ChangeType(w[3], field.FieldType));
				Console.WriteLine(w[1] + " " + w[2] + " = " + field.GetValue(target));
				break;
			case "active": Find(w[1]).SetActive(bool.Parse(w[2])); break;
			default: Console.WriteLine("unknown command '" + w[0] + "' (try help)"); break;
		}
	}

	static KeyCode Key(string name)
	{
		// Names match ignoring case, so "escape" gives KeyCode.Escape.
		return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}

	/// <summary>
	/// Presses the left button over a named object (which then gets the mouse messages) or at a
	/// position.
	/// </summary>
	static void Press(string[] w)
	{
		// With X and Y, only the position changes. With a name, the object becomes mouseTarget and
		// the pointer goes to its centre: camera (-640,-400,-10) and object (0,-20,0) give screen
		// (640,380,10). For a GUITexture the centre of its screen rect is used instead: Store's
		// adsfreebtn rect (1024,640,128,72) gives (1088,676).
		if (w.Length > 2)
			Engine.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
		else
		{
			GameObject go = Find(w[1]);
			Engine.mouseTarget = go;
			Engine.mousePosition = go.guiTexture != null ? (Vector3)go.guiTexture.GetScreenRect().center : Camera.main.WorldToScreenPoint(go.transform.position);
		}
		// Both flags stay set until click or release clears mouseHeld.
		Engine.mouseDown = Engine.mouseHeld = true;
	}

	/// <summary>
	/// An object by name, active ones first.
	/// </summary>
	public static GameObject Find(string name)
	{
		// The fallback searches Engine.objects for objects that GameObject.Find does not return.
		// The first name match wins.
		GameObject found = GameObject.Find(name) ?? Engine.objects.Find(go => go.name == name);
		if (found == null)
			throw new Exception("no object named '" + name + "' in this scene");
		return found;
	}

	static Collider Body(string name)
	{
		Collider body = Find(name).GetComponent<Collider>();
		if (body == null)
			throw new Exception("'" + name + "' has no collider");
		return body;
	}

	static Type GameType(string name)
	{
		// The exact name is tried in the game's assembly first. A bare engine name such as Input
		// is then tried as UnityEngine.Input.
		Type type = typeof(GameControl).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);
		if (type == null)
			throw new Exception("no class named '" + name + "'");
		return type;
	}

	static object Member(Type type, string name, object target)
	{
		// Fields are tried before properties. "static JControlledCar.currentlevel" finds no field,
		// so it reads the property, which returns selectlevel.kkcurrentlevel.
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static : BindingFlags.Instance);
		FieldInfo field = type.GetField(name, flags);
		if (field != null)
			return Text(field.GetValue(target));
		PropertyInfo property = type.GetProperty(name, flags);
		if (property == null)
			throw new Exception("no field named '" + name + "'");
		return Text(property.GetValue(target));
	}

	static string Text(object value)
	{
		// The cast makes UnityEngine.Object's equality operator decide whether the value prints as
		// null.
		if (value is UnityEngine.Object)
			return (UnityEngine.Object)value == null ? "null" : ((UnityEngine.Object)value).name;
		// Elements are formatted recursively: Scenes.skus prints as [noads, unlock_all_trucks,
		// ...].
		if (value is Array)
			return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Text)) + "]";
		return value == null ? "null" : value.ToString();
	}

	static void Show(GameObject go)
	{
		Transform t = go.transform;
		// The note shows when the object is set active but an inactive parent hides it.
		Console.WriteLine(go.name + ": active " + go.activeSelf + (go.activeInHierarchy == go.activeSelf ? "" : " (hidden by its parent)")
			+ ", position " + t.position + ", scale " + t.localScale + ", rotation " + t.rotation
			+ (t.parent == null ? "" : ", parent " + t.parent.name));
		foreach (Component c in go.GetComponents())
		{
			// The transform is skipped here because the line above has already printed it.
			if (c is Transform)
				continue;
			string line = "  " + c.GetType().Name;
			if (c is GUITexture)
				line += ": inset " + ((GUITexture)c).pixelInset + ", screen rect " + ((GUITexture)c).GetScreenRect() + ", colour " + ((GUITexture)c).color + ", texture " + Text(((GUITexture)c).texture);
			else if (c is Renderer)
				line += ": colour " + ((Renderer)c).material.color + ", _MainTex offset " + ((Renderer)c).material.GetTextureOffset("_MainTex")
					+ (c is SpriteRenderer ? ", sprite " + Text(((SpriteRenderer)c).sprite) : "");
			else if (c is Rigidbody)
				line += ": isKinematic " + ((Rigidbody)c).isKinematic + ", sleeping " + ((Rigidbody)c).IsSleeping();
			// Only fields declared on the component's own type are listed. Non-public ones are
			// listed only for MonoBehaviour scripts, nothing is listed for iTween, and names
			// containing '<', which no declared identifier can have, are skipped.
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (!(c is iTween) && (field.IsPublic || c is MonoBehaviour) && !field.Name.Contains("<"))
					line += "\n    " + field.Name + " = " + Text(field.GetValue(c));
			Console.WriteLine(line);
		}
	}
}
