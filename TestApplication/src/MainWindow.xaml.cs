using System;
using System.Windows;

namespace TestApplication
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Constructor

        public MainWindow()
        {
            InitializeComponent();
            ConnectionControl.LoadLastConnectedAddress();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// After a sign-in the persons are listed and the records start refreshing.
        /// </summary>
        private void ConnectionControl_ChangeConnectionStatus(object sender, bool connected)
        {
            if (connected)
            {
                PersonsControl.GetUsers();
                RecordsControl.InitPanel();
            }
        }

        /// <summary>
        /// Stops the records timer.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            RecordsControl.Dispose();
        }

        #endregion Events
    }
}
