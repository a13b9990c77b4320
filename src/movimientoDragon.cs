/*
 * Empty 3D node type with no behaviour of its own.
 */
using Godot;

public class movimientoDragon : Spatial
{
}
