/// <summary>
/// Numbers the six faces of a cube from 0 to 5, front through bottom.
/// </summary>
public enum CubeFace
{
	Front = 0,
	Back = 1,
	Right = 2,
	Left = 3,
	Top = 4,
	Bottom = 5
}
