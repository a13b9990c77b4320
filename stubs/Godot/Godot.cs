// A plain stand-in for the Godot 3 engine (C#/Mono), which no registry serves: only the members that src/ calls.
// It renders nothing and loads no scene; the tree records where it was sent and whether it quit.
using System;
using System.Reflection;

namespace Godot
{
	public class Object
	{
		// The engine runs a script's signal handler by its name, private or not.
		public object Call(string method, params object[] args) =>
			GetType().InvokeMember(method, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic
				| BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, this, args);
	}

	public class Node : Object
	{
		static readonly SceneTree tree = new SceneTree();
		public virtual void _Ready() { }
		public virtual void _Process(float delta) { }
		public SceneTree GetTree() => tree;
	}

	public class Node2D : Node { }

	public class Spatial : Node
	{
		public Transform Transform = new Transform { basis = Basis.Identity };
		public Vector3 Translation { get => Transform.origin; set => Transform.origin = value; }
		public Vector3 Rotation { get; set; }
		public void Translate(Vector3 offset) => Translation += offset;
		public void RotateZ(float angle) => Rotation += new Vector3(0, 0, angle);
	}

	public class Area : Spatial { }

	public class SceneTree
	{
		public string Scene;
		public bool Quitted;
		public void ChangeScene(string path) => Scene = path;
		public void Quit() => Quitted = true;
	}

	public static class GD
	{
		public static void Print(params object[] what) => Console.WriteLine(string.Concat(what));
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 v, float s) => new Vector3(v.x * s, v.y * s, v.z * s);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Basis
	{
		public Vector3 x, y, z;
		public static Basis Identity => new Basis { x = new Vector3(1, 0, 0), y = new Vector3(0, 1, 0), z = new Vector3(0, 0, 1) };
	}

	public struct Transform
	{
		public Basis basis;
		public Vector3 origin;
	}

	public static class StringExtensions
	{
		public static string[] Split(this string instance, string divisor, bool allowEmpty = true) =>
			instance.Split(divisor, allowEmpty ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries);
	}
}
