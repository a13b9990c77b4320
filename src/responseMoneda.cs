/*
 * Prints a message when OnEnter(Node) runs; the object overload does nothing.
 */
using Godot;

public class responseMoneda : Godot.Area
{
	
	public void OnEnter(Node Other)
	{
		GD.Print("MONEDITA");
	}
	
	private void OnEnter(object body)
	{
	}
}
