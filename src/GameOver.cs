/*
 * Quits the application when the scene's button handler runs.
 */
using Godot;

public class GameOver : Node2D
{
	
	private void _on_Button_pressed()
{
	GetTree().Quit();
}
}
