/*
 * First instructions page; its button advances to the second instructions scene.
 */
using Godot;

public class Instrucciones : Node2D
{
    public override void _Ready()
	{
    }


    private void _on_Button_pressed()
	{
	    GetTree().ChangeScene("res://Escenas/escenaInstru2.tscn");
	}
    
}
