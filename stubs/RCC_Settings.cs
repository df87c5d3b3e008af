// Stand-in for the car controller's settings asset (RCC_Settings), which can't be had here: the
// one shared instance with the two steering flags the scripts set.
public class RCC_Settings {
	public static readonly RCC_Settings Instance = new RCC_Settings ();
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
