using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example afresh for each test: the scripts' and the engine's statics back to their
/// first values, no object and no saved preference; then the example's own start and commands.
/// </summary>
public class Play
{
	static List<KeyValuePair<FieldInfo, object>> first = Snapshot();
	static StringWriter output;

	static List<KeyValuePair<FieldInfo, object>> Snapshot()
	{
		List<KeyValuePair<FieldInfo, object>> fields = new List<KeyValuePair<FieldInfo, object>>();
		foreach (Assembly assembly in new[] { typeof(GameControl).Assembly, typeof(Engine).Assembly })
			foreach (Type type in assembly.GetTypes())
				if (!type.IsGenericTypeDefinition)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!field.IsLiteral && !field.IsInitOnly)
							fields.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
		return fields;
	}

	public Play()
	{
		foreach (GameObject go in Engine.objects.ToArray())
			UnityEngine.Object.Destroy(go);
		foreach (KeyValuePair<FieldInfo, object> field in first)
			field.Key.SetValue(null, field.Value);
		Engine.objects.Clear();
		Engine.keysDown.Clear();
		Engine.keysHeld.Clear();
		Engine.touches.Clear();
		PlayerPrefs.DeleteAll();
		output = new StringWriter();
		Console.SetOut(output);
	}

	/// <summary>
	/// The example's start, then the scene as its load command loads it.
	/// </summary>
	public static void Start(string scene)
	{
		Program.Start();
		Run("load " + scene);
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	public static GameObject Find(string name)
	{
		return Program.Find(name);
	}

	public static string Output { get { return output.ToString(); } }
	public static string Scene { get { return Application.loadedLevelName; } }
}
