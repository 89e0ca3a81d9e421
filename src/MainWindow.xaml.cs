using System.Windows;

//https://docs.microsoft.com/en-us/dotnet/framework/wpf/app-development/single-instance-app-cs
using System.Threading;
using System.Windows.Threading; //This name space gives me a timer class.

namespace ErrorDisplay
{
    //https://stackoverflow.com/questions/36330106/what-did-that-comment-at-the-top-of-the-windows-project-files-i-cs-mean
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Counts down once per one-second tick; from 3 it decrements to 0 and shuts down on the
        /// fourth tick, about four seconds after starting.
        /// </summary>
        private DispatcherTimer ShutdownTimer = new DispatcherTimer();
        private int ThreeSeconds = 3;
        private DispatcherTimer NotifyOffTimer = new DispatcherTimer();
        /// <summary>
        /// Shown in the label, then decremented each tick; from 5 the label reads 5 down to 0 and
        /// the window closes on the sixth tick.
        /// </summary>
        private int NotifyFiveSeconds = 5;
        /// <summary>
        /// Static so the display's named mutex stays referenced while the process runs.
        /// </summary>
        private static Mutex mutex = null;

        public MainWindow()
        {
            InitializeComponent();
            StartupChecker();
            OneAtATime();
            // Reads the globals during construction, so they must be set before the window is
            // created.
            LabelContent();
        }

        private void StartupChecker()
        {
            //Using a mutex to check for an instance of Homer Modder Started. 
            //https://stackoverflow.com/questions/712085/how-can-you-check-if-another-instance-of-your-application-is-already-running/712246#712246
            bool createdNew;
            // A true createdNew means no other process had created this name, which is taken to
            // mean the host tool is not running.
            Mutex mutex = new Mutex(true, "Homer Modder", out createdNew);

            //createdNew will be false if that instance exists already
            if (createdNew)
            {
                //Prompt user that the program should be started first then this program will end.
                MessageBox.Show("Please Start Homer Modder. This application will now close.");
                // Runs after the blocking message box is dismissed, giving a short delay before
                // the whole application shuts down.
                ShutdownTimer.Tick += new System.EventHandler(ShutDown_Timer);
                ShutdownTimer.Interval = new System.TimeSpan(0, 0, 1); // 1 seconds
                ShutdownTimer.Start();
            }
        }

        private void OneAtATime()
        {
            //Using a mutex to check for only one instance of this error display. 
            //https://stackoverflow.com/questions/712085/how-can-you-check-if-another-instance-of-your-application-is-already-running/712246#712246
            bool createdNew;
            // A false createdNew means another process already made this name, so this copy
            // closes.
            mutex = new Mutex(true, "ErrorDisplay", out createdNew);

            //createdNew will be false if that instance exists already
            if (!createdNew)
            {
                //There is already an error display on their screen, so this newest instance will be closed.
                Close();
            }
        }

        //This will be as a way to set the content of the labels for error or notice message.
        public void LabelContent()
        {
            //If thats an error show error and set the message of the label.
            //If ErrorDisplayGlobals.IsMessageError is true then there is an error

            //textbox was named wrong in xaml so it was reomved and this introduction liner has been added.
            ErrorMessageTxtBox.Text = ErrorDisplayGlobals.ErrorToDisplay;

            //Sets the label content to show there is a message to know. A non error.
            if (!ErrorDisplayGlobals.IsMessageError)
            {
                //Sets the label
                ErrorOrNotToError.Content = "Just to Let You Know...";
                // Only notices may close themselves; an error stays until the button is pressed.
                if (ErrorDisplayGlobals.IsTimerStart)
                {
                    //Create the timer for the NotifyOff
                    NotifyOffTimer.Tick += new System.EventHandler(NotifyOff_Timer);
                    NotifyOffTimer.Interval = new System.TimeSpan(0, 0, 1); // 1 seconds
                    NotifyOffTimer.Start();
                    //Stop the countdown however the window closes, so it does not tick on a closed window.
                    Closed += (sender, e) => NotifyOffTimer.Stop();
                }
            }
            else
            {
                ErrorOrNotToError.Content = "Uh Oh";
            }

        }

        //Timer for startup checker.
        private void ShutDown_Timer(object sender, System.EventArgs e)
        {
            //Check to see if timer is zero or less then shut down current application.
            if (ThreeSeconds == 0 | ThreeSeconds < 0)
            {
                Application.Current.Shutdown(); //Shut everything down when time runs out.
            }
            else
            {
                ThreeSeconds = ThreeSeconds - 1;
            }
        }
        //Timer for notify off message.
        private void NotifyOff_Timer(object sender, System.EventArgs e)
        {
            //Check to see if timer is zero or less then shut down current application.
            ErrorOrNotToError.Content = "Just to let you know... " + NotifyFiveSeconds.ToString();
            if (NotifyFiveSeconds == 0 | NotifyFiveSeconds < 0)
            {
                Close(); //Shut everything down when time runs out.
            }
            else
            {
                NotifyFiveSeconds = NotifyFiveSeconds - 1;
            }
        }
        //Button Event to shutdown Error Display Windows.
        private void PowerBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        //Called by a an form or window from a program. Will display what was placed in ErrorDisplayGlobals.ErrorToDisplay.
        public void DisplayingTheErrorMessage()
        {
            // Null and empty text both fall through to the message box.
            if (ErrorDisplayGlobals.ErrorToDisplay != null & ErrorDisplayGlobals.ErrorToDisplay != "")
            {
                ErrorMessageTxtBox.Text = ErrorDisplayGlobals.ErrorToDisplay;
            }
            else
            {
                MessageBox.Show("I am Empty.");
            }
        }
    }
}
