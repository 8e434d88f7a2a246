/// <summary>
/// Two-value direction enum: Left is 0, Rigth is 1.
/// </summary>
enum VehicleDirection
{
	Left,
	Rigth
}
