/*
 * Lists persons fetched from a remote service and lets the user add, edit and delete them, sending
 * each change as an HTTP call through Globals.Client. Each reply stream is read into a typed
 * response by the Json.NET-based Deserialize helper. Its Status code is then compared with
 * SaveDataStatus.OK to choose between a confirmation box and ShowError. Successful adds and
 * deletes call GetUsers, which replaces ItemsSource and so drops the selection; after an add,
 * SetSelectedItem restores it by Id. UserDetail follows whichever UserListItemControl is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using TestApplication.Models;
using solbeTor;
using Newtonsoft.Json;
using ServiceStack;

namespace TestApplication.UserControls
{
    /// <summary> Interaction logic for PersonsControl.xaml </summary>
    public partial class PersonsControl : UserControl
    {
        public PersonsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from the service and replaces ItemsSource, so any current selection is
        /// lost. A failed load leaves the list empty.
        /// </summary>
        public void GetUsers()
        {
            List<Person> users = GetPersons();

            // A null result becomes an empty list. OrderBy is stable, so the Id order set in
            // GetPersons only breaks ties between persons whose ToString text is equal.
            IEnumerable<UserListItemControl> uicols = (users ?? new List<Person>()).OrderBy(x => x.ToString()).Select(p => new UserListItemControl {User = p}).ToList();

            UsersLV.ItemsSource = uicols;
        }

        protected List<Person> GetPersons()
        {
            // Asks for the raw HttpWebResponse; its body is parsed below by Deserialize rather
            // than by the client.
            var httpResponse = Globals.Client?.Get<HttpWebResponse>("/LoadAllPersons");
            var loadPersonResponse = Deserialize<LoadAllPersonsResponse>(httpResponse.GetResponseStream());

            // Sorts in place by Id; this is skipped when the reply or its list is null.
            loadPersonResponse?.Persons?.Sort((x, y) => x.Id.CompareTo(y.Id));

            // A non-OK status gives null, so GetUsers shows a failed load as an empty list.
            return loadPersonResponse?.Status?.Code == (int)SaveDataStatus.OK ? loadPersonResponse.Persons : null;
        }

        /// <summary>
        /// Reads the JSON in the stream into T with a default JsonSerializer. Disposing the
        /// StreamReader also closes the stream passed in, so each response stream is read once.
        /// </summary>
        public static T Deserialize<T>(Stream s)
        {
            using (var sr = new StreamReader(s))
            using (var reader = new JsonTextReader(sr))
            {
                var serializer = new JsonSerializer();
                return serializer.Deserialize<T>(reader);
            }
        }

        private void UsersLV_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only additions are handled; a deselection with empty AddedItems leaves the detail
            // pane showing the last person.
            if (e.AddedItems?.Count > 0 && e.AddedItems[0] is UserListItemControl uicol)
            {
                UserDetail.User = uicol.User;
                UserDetail.DataContext = UserDetail.User;
            }
        }

        private void NewPersonPI_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Setting the owner keeps the modal dialog tied to the main window.
            var newUserDialog = new NewPersonDialog {Owner = Application.Current.MainWindow};
            var dr = newUserDialog.ShowDialog();

            // ShowDialog returns bool?, so false and null both count as a cancel.
            if (dr == true)
            {
                var httpResponse = Globals.Client?.Post<HttpWebResponse>("/Person", new SavePerson {Person = newUserDialog.NewPerson});
                var savePersonResponse = Deserialize<SavePersonResponse>(httpResponse.GetResponseStream());
                if (savePersonResponse.Status.Code == (int)SaveDataStatus.OK)
                {
                    MessageBox.Show("Person saved", string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // The reload must come first: selecting earlier would be lost when GetUsers
                    // replaces ItemsSource.
                    GetUsers();

                    SetSelectedItem(newUserDialog.NewPerson.Id);
                }
                else
                {
                    // If unsuccessful messagebox with error
                    ShowError(savePersonResponse.Status);
                }
            }
        }

        private void SetSelectedItem(int id)
        {
            // The cast succeeds for the list that GetUsers builds; with any other source nothing
            // is selected.
            if (UsersLV.ItemsSource is IEnumerable<UserListItemControl> items)
            {
                // Null when no listed person has this Id, which leaves the selection cleared.
                var item = items.Where(i => i.User.Id == id).FirstOrDefault();

                UsersLV.SelectedItem = item;
                UsersLV.UpdateLayout();

                if (item?.User != null)
                {
                    UserDetail.User = item?.User;
                    UserDetail.DataContext = UserDetail.User;
                }
            }
        }

        /// <summary>
        /// Saves an edit by deleting the person and posting it again. The post runs even if the
        /// delete failed, and the success box needs both codes to be OK.
        /// </summary>
        private void UserDetail_OnSavePerson(object sender, Person person)
        {
            HttpWebResponse httpResponse = Globals.Client?.Delete<HttpWebResponse>($"/Person/{person.Id}");
            var deletePersonResponse = Deserialize<DeletePersonResponse>(httpResponse.GetResponseStream());

            httpResponse = Globals.Client?.Post<HttpWebResponse>("/Person", new SavePerson {Person = person});
            var savePersonResponse = Deserialize<SavePersonResponse>(httpResponse.GetResponseStream());

            // ShowError lists only the non-OK statuses, so delete OK with save code 2 shows one
            // line.
            if (deletePersonResponse.Status.Code == (int)SaveDataStatus.OK && savePersonResponse.Status.Code == (int)SaveDataStatus.OK)
                MessageBox.Show("Person saved", string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            else
                ShowError(new List<Status> {deletePersonResponse.Status, savePersonResponse.Status});

            // Refresh list
            ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(UsersLV.ItemsSource);
            // Refreshes the items already held rather than calling the service again, so edited
            // text shows without a reload.
            view.Refresh();
        }

        private void ShowError(Status status)
        {
            ShowError(new List<Status> {status});
        }

        private void ShowError(List<Status> statuses)
        {
            // OK statuses are dropped and the rest are joined as "Code - Description" lines.
            var errorText = string.Join("\r\n", statuses.Where(status => status.Code != (int)SaveDataStatus.OK).Select(status => $"{status.Code} - {status.Description}"));
            MessageBox.Show(errorText, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void DeletePersonPI_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Nothing happens when no person is selected.
            if (UsersLV.SelectedItem is UserListItemControl uicol)
            {
                var msgr = MessageBox.Show($"Are you sure you want to delete this item? : '{uicol?.User?.ToString()}' (ID:{uicol?.User?.Id})?", string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (msgr == MessageBoxResult.Yes)
                {
                    // The Id goes into the path, so Id 7 gives "/Person/7".
                    var httpResponse = Globals.Client?.Delete<HttpWebResponse>($"/Person/{uicol?.User?.Id}");
                    var deletePersonResponse = Deserialize<DeletePersonResponse>(httpResponse.GetResponseStream());

                    if (deletePersonResponse.Status.Code == (int)SaveDataStatus.OK)
                    {
                        // The detail pane is cleared before the reload, because the deleted person
                        // will no longer be listed.
                        UserDetail.User = null;

                        GetUsers();
                    }
                    else
                        ShowError(deletePersonResponse.Status);
                }
            }
        }
    }
}
