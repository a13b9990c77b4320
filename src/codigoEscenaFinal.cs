/*
 * Final-scene screen whose button handler closes the whole application.
 */
using Godot;

public class codigoEscenaFinal : Node2D
{
	
private void _on_Button_pressed()
{
	GetTree().Quit();
}
}
