/*
 * Each frame shifts the node along its Z basis by velocidad times delta.
 */
using Godot;

public class mundo : Spatial
{
	public float velocidad = -2;
	public override void _Ready()
	{
	}
	public override void _Process(float delta)
	{
		Translate(Transform.basis.z * velocidad * delta);
	}
	
}
