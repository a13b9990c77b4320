using Godot;

/// <summary>
/// Holds no logic beyond an empty _Ready.
/// </summary>
public class playbutton : Node
{
	// Called when the node enters the scene tree for the first time.
	public override void _Ready()
	{
	}
}
