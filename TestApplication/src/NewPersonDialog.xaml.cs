using solbeTor;
using System.Windows;

namespace TestApplication
{
    /// <summary>
    /// Asks for a new person; closes with DialogResult true when the detail's save icon is used.
    /// </summary>
    public partial class NewPersonDialog : Window
    {
        #region Public members

        public Person NewPerson { get; } = new Person();

        #endregion

        #region Constructors

        public NewPersonDialog()
        {
            InitializeComponent();
            PersonDetail.User = NewPerson;
        }

        #endregion

        #region Events

        private void PersonDetail_OnSavePerson(object sender, Person person)
        {
            DialogResult = true;
        }

        #endregion
    }
}
