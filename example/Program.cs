// The console example: it does the engine's part for the game's scripts. It builds the scene, runs
// the frames that start the game, then reads typed commands, one a line, until input ends:
//   Target.Method args...    a click on a button wired to that call
//   set Target.path value    print Target.path    (the inspector)
//   wait seconds             touch Name
// Target is a component's class name or a GameObject's name.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Execute(line);
	}

	/// <summary>
	/// Builds the scene and runs 3 s of frames: GoogleManager.Start and the splash.
	/// </summary>
	public static void Start()
	{
		Scene.Build();
		Engine.Run(3);
	}

	/// <summary>
	/// Runs one typed command; one that fails prints its exception, as the engine logs it.
	/// </summary>
	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string[] rest = words.Skip(1).ToArray();
		try {
			switch (words[0]) {
			case "wait":
				Engine.Run(float.Parse(rest[0], CultureInfo.InvariantCulture));
				break;
			case "touch":
				Engine.Touch(GameObjectOf(Target(rest[0])));
				break;
			case "print":
				string[] path = rest[0].Split('.');
				Console.WriteLine(path.Skip(1).Aggregate(Target(path[0]), Get) ?? "null");
				break;
			case "set":
				string[] members = rest[0].Split('.');
				object owner = members.Skip(1).SkipLast(1).Aggregate(Target(members[0]), Get);
				Set(owner, members.Last(), rest.Skip(1).ToArray());
				break;
			default:
				Click(words[0].Split('.'), rest);
				break;
			}
		} catch (Exception e) {
			Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
		}
	}

	// A method that the component lacks is looked up on its GameObject; a returned value is printed.
	static void Click(string[] call, string[] args)
	{
		object target = Target(call[0]);
		MethodInfo method = Method(target, call[1], args.Length);
		if (method == null && target is Component) {
			target = ((Component)target).gameObject;
			method = Method(target, call[1], args.Length);
		}
		if (method == null) throw new MissingMethodException(call[0], call[1]);
		ParameterInfo[] parameters = method.GetParameters();
		object result = method.Invoke(target, parameters.Select((p, i) => Value(p.ParameterType, new[] { args[i] })).ToArray());
		if (method.ReturnType != typeof(void)) Console.WriteLine(result ?? "null");
	}

	static MethodInfo Method(object target, string name, int count)
	{
		return target.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
	}

	static object Target(string name)
	{
		object found = Engine.objects.SelectMany(go => go.components).FirstOrDefault(c => c.GetType().Name == name)
			?? (object)Engine.objects.FirstOrDefault(go => go.name == name);
		return found ?? throw new ArgumentException(name + " is not in the scene");
	}

	static GameObject GameObjectOf(object target)
	{
		return target as GameObject ?? ((Component)target).gameObject;
	}

	static object Get(object owner, string member)
	{
		FieldInfo field = owner.GetType().GetField(member);
		if (field != null) return field.GetValue(owner);
		PropertyInfo property = owner.GetType().GetProperty(member) ?? throw new MissingMemberException(owner.GetType().Name, member);
		return property.GetValue(owner);
	}

	static void Set(object owner, string member, string[] words)
	{
		FieldInfo field = owner.GetType().GetField(member);
		if (field != null) {
			field.SetValue(owner, Value(field.FieldType, words));
			return;
		}
		PropertyInfo property = owner.GetType().GetProperty(member) ?? throw new MissingMemberException(owner.GetType().Name, member);
		property.SetValue(owner, Value(property.PropertyType, words));
	}

	// A GameObject is given by its name, a vector by its numbers.
	static object Value(Type type, string[] words)
	{
		if (type == typeof(GameObject)) return GameObjectOf(Target(words[0]));
		if (type != typeof(Vector3) && type != typeof(Vector2)) return Convert.ChangeType(words[0], type, CultureInfo.InvariantCulture);
		float[] n = words.Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
		return type == typeof(Vector3) ? new Vector3(n[0], n[1], n[2]) : (object)new Vector2(n[0], n[1]);
	}
}
