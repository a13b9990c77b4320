/*
 * Start menu: one handler loads the main 3D scene, the other the instructions scene.
 */
using Godot;

public class Inicio : Node2D
{
    public override void _Ready()
	{
    }


    private void _on_ButtonPLAY_pressed()
	{
	    GetTree().ChangeScene("res://Escenas/Spatial.tscn");
	}
    private void _on_ButtonINSTRUCTIONS_pressed()
	{
	    GetTree().ChangeScene("res://Escenas/Instrucciones.tscn");
	}
}
