using solbeTor;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace TestApplication.UserControls
{
    public partial class UserListItemControl : UserControl
    {
        #region Private members

        /// <summary>
        /// Set through SetUser only. The bindings read it when SetUser first makes this control its
        /// own DataContext; nothing refreshes the view when it changes later.
        /// </summary>
        private Person user;

        #endregion

        #region Public members

        public Person User
        {
            get { return user; }
            set { SetUser(value); }
        }
        /// <summary>
        /// A new brush is built on each read: red when the person is locked, green otherwise. User
        /// must be set before this is read.
        /// </summary>
        public SolidColorBrush EllipseColor
        {
            get
            {
                return (user.Locked ? new SolidColorBrush(Colors.Red) 
                            :new SolidColorBrush(Color.FromRgb(62, 176, 134)));
            }
        }
        
        #endregion

        #region Constructors

        public UserListItemControl()
        {
            InitializeComponent();
        }

        #endregion

        #region User methods

        protected void SetUser(Person _user)
        {
            user = _user;
            DataContext = this;
        }
        
        #endregion
    }
}
