// Stand-in for the Android native message dialog plug-in: prints the dialog.
public class AndroidMessage
{
    public static void Create(string title, string message) => UnityEngine.Debug.Log(title + ": " + message);
}
