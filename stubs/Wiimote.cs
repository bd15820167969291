// Stand-in for a Wii remote and its driver: the state of its B button, which the host or a test sets.
public static class Wiimote
{
	public static bool buttonB;
}
