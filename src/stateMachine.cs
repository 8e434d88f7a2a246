/// <summary>
/// Game states; GameController2 moves from START to PLAY, then LOSE.
/// </summary>
public enum stateMachine
{
	START,
	RELOAD,
	PAUSED,
	PLAY,
	WIN,
	LOSE,
	NULL
}
