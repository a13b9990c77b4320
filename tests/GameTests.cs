/*
 * Tests the game scripts against the stub engine with xUnit. ScreenTests call button and area
 * handlers by name through After and read back the shared scene tree. Each ArduinoTests test runs
 * in a fresh temporary folder, where socat creates a pseudo-terminal linked as COM3. Send writes
 * readings into it and runs frames until the node's z rotation changes.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Godot;
using Xunit;

// The tree is shared and the Arduino tests change the current folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
	static SceneTree After(Node node, string method, params object[] args)
	{
		// The tree is static and shared by every node, so clearing it first means a null Scene or
		// false Quitted shows this call changed nothing.
		node.GetTree().Scene = null;
		node.GetTree().Quitted = false;
		node.Call(method, args);
		return node.GetTree();
	}

	[Fact]
	public void MenusChangeScene()
	{
		Assert.Equal("res://Escenas/Spatial.tscn", After(new Inicio(), "_on_ButtonPLAY_pressed").Scene);
		Assert.Equal("res://Escenas/Instrucciones.tscn", After(new Inicio(), "_on_ButtonINSTRUCTIONS_pressed").Scene);
		Assert.Equal("res://Escenas/escenaInstru2.tscn", After(new Instrucciones(), "_on_Button_pressed").Scene);
		Assert.Equal("res://Escenas/Inicio.tscn", After(new codigoInstru2(), "_on_Button_pressed").Scene);
	}

	[Fact]
	public void BodyEnteringAreas()
	{
		Assert.Equal("res://Escenas/GameOver.tscn", After(new AreaResponse(), "OnEnter", new dragon()).Scene);
		Assert.Equal("res://Escenas/escenaFinal.tscn", After(new codigoFinalMapa(), "OnEnter", new dragon()).Scene);
		var output = new StringWriter();
		Console.SetOut(output);
		// After has cleared Scene, so null here means the coin area leaves the scene alone and
		// only prints.
		Assert.Null(After(new responseMoneda(), "OnEnter", new dragon()).Scene);
		Assert.Contains("MONEDITA", output.ToString());
	}

	[Fact]
	public void QuitButtons()
	{
		Assert.True(After(new GameOver(), "_on_Button_pressed").Quitted);
		Assert.True(After(new codigoEscenaFinal(), "_on_Button_pressed").Quitted);
	}

	[Fact]
	public void WorldScrolls()
	{
		var world = new mundo();
		world.Call("_Process", 0.5f);
		Assert.Equal("(0, 0, -1)", world.Translation.ToString());
	}
}

public class ArduinoTests : IDisposable
{
	readonly string before = Directory.GetCurrentDirectory();
	readonly string folder = Directory.CreateTempSubdirectory().FullName;
	Process socat;

	public ArduinoTests() => Directory.SetCurrentDirectory(folder);

	public void Dispose()
	{
		// socat stays null in tests that never call StartArduino.
		socat?.Kill();
		Directory.SetCurrentDirectory(before);
	}

	// As on a Spanish machine, whose decimals take a comma; the Arduino sends them with a dot.
	void StartArduino()
	{
		CultureInfo.CurrentCulture = new CultureInfo("es-ES");
		socat = Process.Start(new ProcessStartInfo("socat", "pty,link=COM3,raw,echo=0 -") { WorkingDirectory = folder, RedirectStandardInput = true });
		// The step does nothing; this only waits for socat to create the COM3 link in the current
		// folder.
		Until(() => File.Exists("COM3"), () => { });
	}

	// Sends a reading and runs frames of 0.5 s until the node has taken it.
	void Send(Spatial node, string reading)
	{
		var rotation = node.Rotation.z;
		socat.StandardInput.WriteLine(reading);
		socat.StandardInput.Flush();
		// A changed z rotation is the sign that the reading was taken, so a reading that leaves
		// the rotation unchanged would fail the test.
		Until(() => node.Rotation.z != rotation, () => node.Call("_Process", 0.5f));
	}

	static void Until(Func<bool> done, Action step)
	{
		// At most 500 tries 10 ms apart, about 5 s; the final assert turns a timeout into a
		// failure.
		for (int i = 0; i < 500 && !done(); i++)
		{
			step();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	[Fact]
	public void DragonFliesByReading()
	{
		StartArduino();
		var dragon = new dragon();
		dragon.Call("_Ready");
		Send(dragon, "31.5,20");
		Assert.Equal(0.15f, dragon.Rotation.z, 5);
		Assert.Equal(new Vector3(0.5f, 0, 0), dragon.Translation);
		Send(dragon, "11.5");
		Assert.Equal(0.05f, dragon.Rotation.z, 5);
		Assert.Equal(new Vector3(0.5f, 0, 0), dragon.Translation);
	}

	[Fact]
	public void TestNodeTurnsAndPrints()
	{
		StartArduino();
		var output = new StringWriter();
		Console.SetOut(output);
		var node = new pruebaMajo();
		node.Call("_Ready");
		Send(node, "31.5,20");
		// 30 × 0.0174533 × 0.25 × 0.5 ≈ 0.06545; the next reading adds 6 to the 30, giving about
		// 0.07854.
		Assert.Equal(30 * 0.0174533f * 0.25f * 0.5f, node.Rotation.z, 5);
		Send(node, "7.5,3");
		Assert.Equal((30 + 6) * 0.0174533f * 0.25f * 0.5f, node.Rotation.z, 5);
		Assert.Contains("Ángulo 31.5\nAceleracion 20\n", output.ToString());
		Assert.Contains("Ángulo 7.5", output.ToString());
	}

	[Fact]
	public void NoArduinoChangesNothing()
	{
		var dragon = new dragon();
		// The temporary folder has no COM3 here, so _Ready throws, and a later frame leaves
		// translation and rotation at zero.
		Assert.ThrowsAny<Exception>(() => dragon.Call("_Ready"));
		dragon.Call("_Process", 0.5f);
		Assert.Equal("(0, 0, 0)", dragon.Translation.ToString());
		Assert.Equal("(0, 0, 0)", dragon.Rotation.ToString());
	}
}
