/*
 * Edits one Person through WPF bindings: setting User stores the person, loads its password into
 * the password box and makes the person the DataContext. The password box is kept in step with
 * Person.Password by its focus handlers. On focus, the shown value is written back and the box is
 * cleared. On leaving, a blank entry restores the stored password and any other entry replaces it.
 * Clicking or touching the save element raises OnSavePerson with the same Person instance.
 */
using solbeTor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TestApplication.UserControls
{
    public partial class PersonDetailControl : UserControl
    {
        #region Private members

        /// <summary>
        /// Changed only through SetUser, so the password box and DataContext are updated together
        /// with it.
        /// </summary>
        private Person user;

        #endregion

        #region Public members

        public Person User
        {
            get { return user; }
            set { SetUser(value); }
        }

        #endregion

        #region Constructors

        public PersonDetailControl()
        {
            InitializeComponent();
            // Offers every value of the UserType enum.
            cmbAddUserType.ItemsSource = Enum.GetValues(typeof(UserType));
            // User is still null here, so the bindings start with a null DataContext.
            SetDataContext();
        }

        #endregion

        #region User methods

        protected void SetUser(Person _user)
        {
            user = _user;
            // The box shows the stored password, so focusing it keeps that password in the person.
            txbUserPassword.Password = user?.Password ?? string.Empty;
            SetDataContext();
        }

        public void SetDataContext()
        {
            DataContext = User;
        }

        public bool ShowSaveButton
        {
            get
            {
                return ContentSave.Visibility == Visibility.Visible;
            }
            set
            {
                // Hidden rather than Collapsed, so the save element keeps its layout space when
                // not shown.
                ContentSave.Visibility = value ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public bool EditableId
        {
            get { return this.txbUserId.IsEnabled; }
            set { this.txbUserId.IsEnabled = value; }

        }
        #endregion

        #region Events

        public event EventHandler<Person> OnSavePerson;

        #endregion

        #region Controls

        /// <summary>
        /// Saves the box's current text into the person before clearing it, so typing starts from
        /// an empty box and LostFocus decides what is kept.
        /// </summary>
        private void TxbUserPassword_GotFocus(object sender, RoutedEventArgs e)
        {
            if (this.user != null)
            {
                this.user.Password = this.txbUserPassword.Password;
            }
            this.txbUserPassword.Password = string.Empty;
        }

        private void TxbUserPassword_LostFocus(object sender, RoutedEventArgs e)
        {
            // If the user leaves the box empty or all spaces, the stored password is put back. A
            // blank entry therefore never replaces it; any other entry becomes the person's password.
            if (this.txbUserPassword.Password.Trim() == string.Empty)
            {
                this.txbUserPassword.Password = (user?.Password ?? string.Empty);
            }
            else if (user != null)
            {
                user.Password = this.txbUserPassword.Password;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine(this.User?.FName ?? "");
        }

        protected void DoSavePerson()
        {
            if (User != null)
            {
                // Moving focus to the save element ends editing in the focused field, so the
                // password box's LostFocus stores a typed password before handlers get User.
                this.ContentSave.Focus();
                OnSavePerson?.Invoke(this, User);
            }
        }

        /// <summary>
        /// Mouse and touch both lead to DoSavePerson, which does nothing while User is null.
        /// </summary>
        private void ContentSave_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DoSavePerson();
        }

        private void ContentSave_TouchDown(object sender, TouchEventArgs e)
        {
            DoSavePerson();
        }
        #endregion
    }
}
