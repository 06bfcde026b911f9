/// <summary>
/// Names three axis choices: X alone, Y alone, or X and Y together.
/// </summary>
enum Axis
{
    X,
    Y,
    X_AND_Y
}
