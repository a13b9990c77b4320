/*
 * Second instructions page; its button returns to the start-menu scene.
 */
using Godot;

public class codigoInstru2 : Node2D
{
	
private void _on_Button_pressed()
{
	GetTree().ChangeScene("res://Escenas/Inicio.tscn");
}
}
