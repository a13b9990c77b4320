/*
 * Logs entry and changes to the final scene when OnEnter(Node) runs.
 */
using Godot;

public class codigoFinalMapa : Godot.Area
{
	public void OnEnter(Node Other)
	{
		GD.Print("Entered the area!");
		GetTree().ChangeScene("res://Escenas/escenaFinal.tscn");
	}
}
