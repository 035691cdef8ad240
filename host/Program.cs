// The start: plays the engine's part and no more. It loads the loader scene, then reads commands
// from standard input, one a line, until the input ends:
//   frames N                  run N frames
//   click Screen.method [arg] call that public handler of a shown screen (what a UI button's listener does),
//                             then a frame; refused while the button that calls it is hidden or not
//                             interactable, or when the argument names none of its buttons;
//                             for a scroll bar's, slider's or toggle's handler, that control takes the value;
//                             `click InputField.set_text 1234567` types into the Twitter PIN field
//   press Object Name         mouse down and up on that scene object (the pseudo buttons), unless
//                             the interaction blocker lies over it
//   tap X Y, drag X0 Y0 X1 Y1 the mouse on grid cells
//   key Escape                that key is down in the next frame, which runs
//   show                      the current canvas and its texts while it is shown, then the other active canvases
//   grid                      the objects on the puzzle grid
// Whenever a frame ends on another canvas than before, that screen is shown as by `show`.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static GameObject shownCanvas;

	public static void Main()
	{
		// The screens' texts in every language, also where LANG names a locale the machine lacks.
		Console.OutputEncoding = new System.Text.UTF8Encoding(false);
		GameScene.loadLoaderScene();
		runCommands();
	}

	/// <summary>The commands of standard input, one a line, until it ends.</summary>
	public static void runCommands()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				run(words, line.Trim());
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
			{
				Console.WriteLine("cannot do that: " + e.Message);
			}
		}
	}

	static void run(string[] words, string line)
	{
		switch (words[0])
		{
			case "frames": runFrames(int.Parse(words[1])); break;
			case "click": click(words[1], words.Length > 2 ? words[2] : null); break;
			case "press": press(line.Substring("press".Length).Trim()); break;
			case "tap": mouse(int.Parse(words[1]), int.Parse(words[2]), int.Parse(words[1]), int.Parse(words[2])); break;
			case "drag": mouse(int.Parse(words[1]), int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4])); break;
			case "key":
				EngineHost.PressKeyNextFrame((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				runFrames(1);
				break;
			case "show": show(); break;
			case "grid": grid(); break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static void runFrames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.RunFrame();
			if (TopLevelLogic.currentCanvas != shownCanvas)
			{
				shownCanvas = TopLevelLogic.currentCanvas;
				show();
			}
		}
	}

	static void click(string target, string argument)
	{
		Selectable control;
		if (argument != null && GameScene.valueControls.TryGetValue(target, out control))
		{
			if (!isShown(control.transform.parent.gameObject))
			{
				Console.WriteLine(control.transform.parent.name + " is not shown");
				return;
			}
			// A scroll bar, slider, toggle or input field takes the value, and its change calls the handler.
			try
			{
				if (control is Toggle)
					((Toggle)control).isOn = bool.Parse(argument);
				else if (control is Slider)
					((Slider)control).value = float.Parse(argument, CultureInfo.InvariantCulture);
				else if (control is InputField)
					((InputField)control).text = argument;
				else
					((Scrollbar)control).value = float.Parse(argument, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (!(e is FormatException))
			{
				Debug.LogException(e);
			}
			runFrames(1);
			return;
		}

		int dot = target.LastIndexOf('.');
		Type type = typeof(TopLevelLogic).Assembly.GetType(target.Substring(0, Math.Max(dot, 0)));
		string methodName = target.Substring(dot + 1);
		int argumentCount = argument == null ? 0 : 1;
		MethodInfo method = null;
		if (type != null)
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
				if (m.Name == methodName && m.GetParameters().Length == argumentCount)
					method = m;
		if (method == null)
		{
			Console.WriteLine("no public instance method " + target + " with " + argumentCount + " argument(s)");
			return;
		}

		Component component;
		if (!Array.Exists(GameScene.canvases, pair => pair.Value == type) || !GameScene.components.TryGetValue(type, out component))
		{
			Console.WriteLine("the scene holds no screen " + type.Name);
			return;
		}
		if (!isShown(component.gameObject))
		{
			Console.WriteLine(component.name + " is not shown");
			return;
		}
		// A handler that buttons call runs through one of them that is shown and interactable.
		string handler = target + (argument == null ? "" : " " + argument), refusal = null;
		if (argument != null && GameScene.buttons.Exists(pair => pair.Key.StartsWith(target + " ")))
			refusal = "no button of " + component.name + " calls " + handler;
		foreach (var pair in GameScene.buttons)
			if (pair.Key == handler && (refusal = whyButtonTakesNoClick(pair.Value)) == null)
				break;
		if (refusal != null)
		{
			Console.WriteLine(refusal);
			return;
		}
		object[] arguments = null;
		if (argument != null)
		{
			Type parameterType = method.GetParameters()[0].ParameterType;
			arguments = new[] { parameterType.IsEnum
				? Enum.ToObject(parameterType, int.Parse(argument))
				: Convert.ChangeType(argument, parameterType, CultureInfo.InvariantCulture) };
		}
		try
		{
			method.Invoke(component, arguments);
		}
		catch (TargetInvocationException e)
		{
			Debug.LogException(e.InnerException);
		}
		runFrames(1);
	}

	/// <summary>A screen is shown once the game has set it up (its ui) and while it is active.</summary>
	static bool isShown(GameObject screen)
	{
		return screen.activeInHierarchy && Array.Exists(GameScene.canvases, pair => canvasObject(pair.Value) == screen);
	}

	static string whyButtonTakesNoClick(string name)
	{
		GameObject button = GameObject.Find(name);
		if (!button.activeInHierarchy)
			return name + " is hidden now";
		return button.GetComponent<Button>().interactable ? null : name + " is not interactable now";
	}

	static bool takesMouse(GameObject gameObject)
	{
		if (gameObject == null || !gameObject.activeInHierarchy)
			return false;
		foreach (Collider collider in gameObject.GetComponents<Collider>())
			if (collider.enabled)
				return true;
		return false;
	}

	static void press(string name)
	{
		GameObject target = GameObject.Find(name);
		if (!takesMouse(target) || EngineHost.PickObjectAt(Camera.main.WorldToScreenPoint(target.transform.position)) != target)
		{
			Console.WriteLine(name + " takes no mouse press now");
			return;
		}
		EngineHost.SetMousePosition(Camera.main.WorldToScreenPoint(target.transform.position));
		target.SendMessage("OnMouseDown");
		runFrames(1);
		target.SendMessage("OnMouseUp");
		runFrames(1);
	}

	static Vector3 cellScreenPoint(int x, int y)
	{
		return Camera.main.WorldToScreenPoint(CycleDeletionPuzzleGrid.gridPositionToWorldPosition(x, y));
	}

	/// <summary>Down on the first cell, a drag step a frame to the last cell, and up there.</summary>
	static void mouse(int x0, int y0, int x1, int y1)
	{
		Vector3 start = cellScreenPoint(x0, y0), end = cellScreenPoint(x1, y1);
		GameObject target = EngineHost.PickObjectAt(start);
		if (target == null)
		{
			Console.WriteLine("nothing takes the mouse at " + x0 + " " + y0);
			return;
		}
		EngineHost.SetMousePosition(start);
		target.SendMessage("OnMouseDown");
		runFrames(1);
		int steps = Math.Max(Math.Abs(x1 - x0), Math.Abs(y1 - y0));
		for (int i = 1; i <= steps; i++)
		{
			EngineHost.SetMousePosition(Vector3.Lerp(start, end, (float)i / steps));
			target.SendMessage("OnMouseDrag");
			runFrames(1);
		}
		target.SendMessage("OnMouseUp");
		runFrames(1);
	}

	static GameObject canvasObject(Type canvasClass)
	{
		return (GameObject)canvasClass.GetField("ui", BindingFlags.Public | BindingFlags.Static).GetValue(null);
	}

	/// <summary>The current canvas first, then the other active ones, each with its active texts.</summary>
	static void show()
	{
		GameObject current = TopLevelLogic.currentCanvas;
		if (current == null)
			Console.WriteLine("no canvas is active");
		foreach (var pair in GameScene.canvases)
			if (canvasObject(pair.Value) == current && current != null && current.activeInHierarchy)
				showCanvas(current, pair.Value);
		foreach (var pair in GameScene.canvases)
		{
			GameObject ui = canvasObject(pair.Value);
			if (ui != null && ui != current && ui.activeInHierarchy)
				showCanvas(ui, pair.Value);
		}
	}

	/// <summary>The canvas's texts: those its class holds (the objects it found by name).</summary>
	static void showCanvas(GameObject ui, Type canvasClass)
	{
		Console.WriteLine("[" + ui.name + "]");
		var texts = new List<Text>();
		foreach (FieldInfo field in canvasClass.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			collectTexts(field.GetValue(null), texts);
		foreach (Text text in texts)
			if (text.gameObject.activeInHierarchy && text.text.Trim() != "")
				Console.WriteLine("  " + text.name + ": " + text.text.TrimEnd().Replace("\n", "\n    "));
	}

	static void collectTexts(object value, List<Text> texts)
	{
		if (value is Text && (Text)value != null && !texts.Contains((Text)value))
			texts.Add((Text)value);
		else if (value is GameObject && (GameObject)value != null)
			foreach (Text text in ((GameObject)value).GetComponents<Text>())
				collectTexts(text, texts);
		else if (value is Array)
			foreach (object item in (Array)value)
				collectTexts(item, texts);
	}

	static void grid()
	{
		GridObject[,] cells = CycleDeletionPuzzleGrid.objectGrid;
		if (cells == null)
		{
			Console.WriteLine("the grid is not set up");
			return;
		}
		int count = 0;
		for (int y = CycleDeletionPuzzleGrid.puzzleHeightMinus1; y >= 0; y--)
			for (int x = 0; x < CycleDeletionPuzzleGrid.puzzleWidth; x++)
			{
				GridObject o = cells[x, y];
				if (o == null)
					continue;
				count++;
				Console.WriteLine(x + " " + y + ": " + o.objectType + " " + o.tubeType + " angle " + o.getRotationAngle() * 90
					+ " up " + colours(o.upColor) + " right " + colours(o.rightColor)
					+ " down " + colours(o.downColor) + " left " + colours(o.leftColor));
			}
		Console.WriteLine(count + " objects on the grid");
	}

	/// <summary>An end's colour, and the second colour of a multicolour end after a slash; - when unused.</summary>
	static string colours(TubeEndColorSet colourSet)
	{
		int packed = (byte)colourSet, first = packed & 0xF, second = packed >> 4;
		if (first == TubeEndColorSet.unusedColor)
			return "-";
		return ((ColorEnum)first).ToString() + (second == TubeEndColorSet.unusedColor ? "" : "/" + (ColorEnum)second);
	}
}
