/*
 * Reads comma-separated angle and acceleration lines from a serial port each frame and rotates the
 * node about Z.
 */
using Godot;
using System;
using System.IO.Ports;
using System.Globalization;

public class pruebaMajo : Spatial
{
	SerialPort mipuerto = new SerialPort("COM3", 57600);
public string[] valoresLeidos;
public float anguloGrados;
public float anguloRadianes;


  public override void _Ready()
{
 mipuerto.Open();
// A 1 ms timeout makes ReadLine throw rather than stall; the empty catch skips that frame.
mipuerto.ReadTimeout = 1;
valoresLeidos = new string[2];
}

// Called every frame. 'delta' is the elapsed time since the previous frame.
public override void _Process(float delta)
{
	if(mipuerto.IsOpen)
	{
		try
		{
  string mensajeArduino = mipuerto.ReadLine();
valoresLeidos = mensajeArduino.Split(",", true);
anguloGrados = float.Parse(valoresLeidos[0], CultureInfo.InvariantCulture) -1.5f;
anguloRadianes = anguloGrados * 0.01745329251994329576923690768489f;
// Turns accumulate: a reading of 11.5 gives 10 degrees, turning about 0.044 rad per second.
RotateZ(anguloRadianes*0.25f * delta);
GD.Print("Ángulo "+ valoresLeidos[0]);
GD.Print("Aceleracion " + valoresLeidos[1]);

}
		catch
		{

		}
	}
	
}



}
