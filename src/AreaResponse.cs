/*
 * Logs entry, then switches the whole game to the game-over scene.
 */
using Godot;

public class AreaResponse : Godot.Area
{
	public void OnEnter(Node Other)
	{
		GD.Print("Entered the area!");
		GetTree().ChangeScene("res://Escenas/GameOver.tscn");
	}
	public void OnEnter(object body)
	{
	}
}
