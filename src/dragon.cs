using Godot;
using System;
using System.IO.Ports;
using System.Globalization;

public class dragon : Spatial
{
	SerialPort mipuerto = new SerialPort("COM3", 57600);
public string[] valoresLeidos;
public float anguloGrados;
public float anguloRadianes;
public float velocidad;
public Vector3 rotacionDragon;
public Vector3 rotacion90;


  public override void _Ready()
{
 mipuerto.Open();
// A 1 ms timeout makes ReadLine give up almost at once when no full line has arrived, so the frame
// is not held up.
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
// Expects "angle,speed"; a line without a comma leaves index 1 missing and the throw is swallowed
// below.
valoresLeidos = mensajeArduino.Split(",", true);
anguloGrados = float.Parse(valoresLeidos[0], CultureInfo.InvariantCulture) -1.5f;
anguloRadianes = anguloGrados * 0.01745329251994329576923690768489f;
// Rotation is set, not added, so the tilt follows the current reading.
Rotation = new Vector3 (0,0,1) *(anguloGrados*0.005f);
velocidad = float.Parse(valoresLeidos[1], CultureInfo.InvariantCulture)*0.05f;
Translation += new Vector3(1,0,0)* velocidad * delta;

}
		catch
		{

		}
	}
	
}


}
