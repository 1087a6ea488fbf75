// Stand-in for the phone's vibrator (the global Vibration helper): does nothing.
public static class Vibration
{
    public static void CreateOneShot(long milliseconds) { }
}
