/// <summary>
/// Four directions along Z and X, stored in one byte as 0 to 3.
/// </summary>
public enum BlockDirection : byte{
	Z_PLUS = 0,
	X_PLUS = 1,
	Z_MINUS = 2 ,
	X_MINUS = 3
}
