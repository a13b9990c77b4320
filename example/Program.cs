// The start: plays the engine's part for the scripts in src/. Each line of standard input names a class and
// the call the engine would make on it, e.g. "mundo _Process 0.5"; the dragon is the body that enters an area.
using System;
using System.Globalization;
using System.Linq;
using Godot;

var nodes = new Node[] { new Inicio(), new Instrucciones(), new codigoInstru2(), new GameOver(), new codigoEscenaFinal(),
	new dragon(), new pruebaMajo(), new mundo(), new AreaResponse(), new codigoFinalMapa(), new responseMoneda() }
	.ToDictionary(n => n.GetType().Name);
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length < 2) continue;
	try
	{
		var arguments = words[1] == "OnEnter" ? new object[] { nodes["dragon"] } : words.Skip(2).Select(a => (object)float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
		nodes[words[0]].Call(words[1], arguments);
	}
	catch (Exception e)
	{
		Console.WriteLine("ERROR: " + e.Message);
	}
	var tree = nodes["dragon"].GetTree();
	Console.WriteLine($"scene: {tree.Scene}, quit: {tree.Quitted}");
	foreach (var node in nodes.Values.OfType<Spatial>())
		Console.WriteLine($"{node.GetType().Name}: translation {node.Translation}, rotation {node.Rotation}");
}
