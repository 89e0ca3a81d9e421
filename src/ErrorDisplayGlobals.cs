namespace ErrorDisplay
{
    /// <summary>
    /// Static settings read by the window's constructor, so a host must set them before the window
    /// is created.
    /// </summary>
    public class ErrorDisplayGlobals
    {
        //This variable is used to determine if there is an error to display or just a message to say.
        public static bool IsMessageError = true;
        //This variable is set to use a Timer so that the label changes and the program is displayed for a few seconds. 
        //Would be used with IsMessageError = false.
        public static bool IsTimerStart = false;
        //This is where an error message is placed.
        //The program will display this message.
        public static string ErrorToDisplay;

        public ErrorDisplayGlobals()
        {

        }
    }
}
