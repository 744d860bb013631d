/// <summary>
/// The parts of the goal mouth a goal is scored in: the upper corners, the lower sides, the lower middle
/// (Down) and the upper middle (Top).
/// </summary>
public enum Area
{
	CornerLeft,
	CornerRight,
	Left,
	Right,
	Down,
	Top
}
