/*
 * Lets the user connect to a server by address and password. A click disables the button and shows
 * a wait indicator. A background task then builds a shared JSON client and posts a credentials
 * sign-in. Every UI update and event raised from that task goes back through the dispatcher. A
 * successful sign-in stores the address in the shared settings, and LoadLastConnectedAddress reads
 * it back into the address box.
 */
using ServiceStack;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TestApplication.UserControls
{
    /// <summary>
    /// Interaction logic for ConnectionUserControl.xaml
    /// </summary>
    public partial class ConnectionUserControl : UserControl
    {
        #region Public Event

        /// <summary>
        /// Raised on the UI thread: true after the sign-in post returns, false after a caught error.
        /// </summary>
        public event EventHandler<bool> ChangeConnectionStatus;

        #endregion Public Event

        #region Constructor

        public ConnectionUserControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        private void BtnConnectOK_Click(object sender, RoutedEventArgs e)
        {
            BtnConnectOK.Content = "Wait, please...";
            BtnConnectOK.IsEnabled = false;
            tbConnectionStatus.Text = string.Empty;
            tbConnectionStatus.Visibility = Visibility.Hidden;
            vbWait.Visibility = Visibility.Visible;
            // Both values are read on the UI thread before Task.Run, because the controls cannot
            // be read from the background thread.
            string ip = tbIp.Text.Trim();
            string password = pswbPassword.Password;

            Task.Run(() =>
            {
                // Each attempt replaces the shared client before signing in, so later calls
                // through Globals.Client go to this address whatever the outcome.
                Globals.Client = new JsonServiceClient(string.Format("https://{0}:{1}", ip, Globals.Port));
                try
                {
                    // The user name is fixed and only the password comes from the form; any
                    // exception thrown by the post goes to the catch below instead of the success
                    // branch.
                    Globals.Client.Post(new Authenticate { provider = "credentials", UserName = "admin", Password = password, RememberMe = true });
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        tbConnectionStatus.Text = "Connected";
                        tbConnectionStatus.Foreground = Brushes.Green;
                        ChangeConnectionStatus(this, true);
                        // The address is saved only after the post returns, so a failing address
                        // never overwrites the remembered one.
                        SaveLastConnectedAddress(ip);
                    }));
                }
                catch (Exception ex)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        tbConnectionStatus.Foreground = Brushes.Red;
                        tbConnectionStatus.Text = ex.Message;
                        ChangeConnectionStatus(this, false);
                    }));
                }

                // Reached after success and after any caught error, so the button comes back
                // and the status replaces the progress bar.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    BtnConnectOK.Content = "OK";
                    BtnConnectOK.IsEnabled = true;
                    tbConnectionStatus.Visibility = Visibility.Visible;
                    vbWait.Visibility = Visibility.Hidden;
                }));
            });
        }
        #endregion Events

        #region Public Methods

        public void LoadLastConnectedAddress()
        {
            // Settings are reloaded on every call before reading; a blank or whitespace stored
            // address leaves the box unchanged.
            Setting.Instance.LoadSetting();
            if (!string.IsNullOrWhiteSpace(Setting.Instance.LastConnectedAddress))
            {
                tbIp.Text = Setting.Instance.LastConnectedAddress;
            }
        }

        public void SaveLastConnectedAddress(string address)
        {
            // SaveSetting is called right away, so the new address is written at once rather than
            // at a later save.
            Setting.Instance.LastConnectedAddress = address;
            Setting.Instance.SaveSetting();
        }
        #endregion Public Methods
    }
}
