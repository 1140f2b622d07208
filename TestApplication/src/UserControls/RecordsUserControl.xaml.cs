/*
 * Lists attendance records with personal data from a web service reached through Globals.Client.
 * The list can be filtered by year, month and person combo boxes. InitPanel loads every record
 * since 2018, styles the column headers, fills the filters and starts a timer. Every three seconds
 * that timer re-runs the filtered query on a pool thread. RefreshData reads the filter selections
 * and swaps the list through the Dispatcher. A 403 response whose description is "Busy" is skipped
 * quietly, and Dispose stops the timer.
 */
using solbeTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using TestApplication.Models;
using ServiceStack;
using System.Diagnostics;

namespace TestApplication.UserControls
{
    public partial class RecordsUserControl : UserControl, IDisposable
    {
        #region Private members

        /// <summary>
        /// Null until InitPanel and again after Dispose; its callbacks run off the UI thread.
        /// </summary>
        private Timer autoRefreshTimer;

        #endregion

        #region Constructors

        public RecordsUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region User functions

        public void GetAllRecords()
        {
            List<AttendanceRecordWithPersonalData> records = null;
            try
            {
                // A null result becomes an empty list, so the view is cleared instead of left
                // unchanged.
                records = GetRecords(new DateTime(2018, 1, 1), DateTime.Now, null) ?? new List<AttendanceRecordWithPersonalData>();
            }
            catch (WebServiceException wse)
            {
                // Returns only for the 403 "Busy" case, leaving the old list and skipping header
                // and filter setup; other errors are rethrown.
                IgnoreBusyStatus(wse);
                return;
            }
            if (records != null)
            {
                AttendanceRecordsLV.ItemsSource = records;
            }

            SetHeaderBackround();
            DataToDateFilter();
        }

        static void IgnoreBusyStatus(WebServiceException wse)
        {
            // Both the status code 403 and the exact description "Busy" must match; anything else
            // leaves through the throw.
            if (wse.StatusCode == 403 && wse.StatusDescription == "Busy")
            {
                // silently ignore busy exception
                return;
            }
            throw wse;
        }

        /// <summary>
        /// Dates go out as yyyy-MM-dd strings and the server applies the range. The person filter
        /// is applied locally. Every WebServiceException is caught here: a busy one returns null at
        /// once, and others fall through with no response, so the result is also null.
        /// </summary>
        protected List<AttendanceRecordWithPersonalData> GetRecords(DateTime fromDate, DateTime toDate, Person person)
        {
            var request = new LoadAttendanceRecordsWithPerson()
            {
                FromDate = fromDate.ToString("yyyy-MM-dd"),
                ToDate = toDate.ToString("yyyy-MM-dd")
            };

            DateTime d0 = DateTime.Now;

            LoadAttendanceRecordsWithPersonResponse loadResponse = null;
            HttpWebResponse response = null;


            try
            {
                // Requesting HttpWebResponse gives the raw reply, whose body Deserialize parses as
                // JSON.
                response = Globals.Client?.Post<HttpWebResponse>("/LoadAttendanceRecordsWithPerson", request);
                loadResponse = Deserialize<LoadAttendanceRecordsWithPersonResponse>(response?.GetResponseStream());
                Debug.WriteLine($"Get data duration: {(int)(DateTime.Now.Subtract(d0).TotalMilliseconds)}");
            }
            catch (WebServiceException wse)
            {
                Debug.WriteLine(wse.Message);
                if (wse.StatusDescription == "Busy" && wse.StatusCode == 403)
                {
                    return null;
                }
            }

            if (person != null)
            {
                // For example, a person with Id 5 keeps only records whose IdPerson is 5.
                loadResponse?.Records?.RemoveAll(r => r.IdPerson != person.Id);
            }

            // Records are returned only when the status code equals OK, otherwise null even if
            // records came back.
            return (loadResponse?.Status?.Code == (int)SaveDataStatus.OK) ? loadResponse.Records : null;
        }

        [Obsolete]
        protected List<Person> GetPersons(List<AttendanceRecord> records)
        {
            List<Person> persons = null;
            // Grouping by IdPerson and keeping each key gives the distinct ids, so 3, 3, 7 becomes
            // [3, 7].
            List<int> personsIds = records?.GroupBy(x => x.IdPerson, (x, y) => x).ToList();
            if (personsIds?.Count > 0)
            {
                var response = Globals.Client.Post<HttpWebResponse>("/LoadPersons", new LoadPersons() { Ids = personsIds });
                var loadResponse = Deserialize<LoadPersonsResponse>(response.GetResponseStream());
                persons = (loadResponse.Status.Code == (int)SaveDataStatus.OK) ? loadResponse.Persons : null;
            }
            return persons;
        }


        [Obsolete]
        protected List<WorkCode> GetWorkCodes()
        {
            var response = Globals.Client.Get<HttpWebResponse>("/LoadAllWorkCodes");
            var loadResponse = Deserialize<LoadAllWorkCodesResponse>(response.GetResponseStream());
            return (loadResponse?.Status?.Code == (int)SaveDataStatus.OK) ? loadResponse.WorkCodes : null;
        }

        public static T Deserialize<T>(Stream s)
        {
            // Disposing the readers also closes the response stream.
            using (var sr = new StreamReader(s))
            using (var reader = new JsonTextReader(sr))
            {
                var ser = new JsonSerializer();
                return ser.Deserialize<T>(reader);
            }
        }

        protected void SetHeaderBackround()
        {
            // One style object is shared by all seven header columns.
            Style headerColMyStyle = new Style();
            headerColMyStyle.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.LightGray));
            headerColMyStyle.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
            headerColMyStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));

            colDate.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            colName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            outModeName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            workCodeName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            outModeIdName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            workCodeIdName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
            deviceName.SetValue(GridViewColumn.HeaderContainerStyleProperty, headerColMyStyle);
        }

        public void DataToDateFilter()
        {
            var years = new List<int>();
            // Lists every year from 2018 to the current year; in 2020 that gives 2018, 2019 and
            // 2020.
            for (int year = 2018; year <= DateTime.Now.Year; year++)
            {
                years.Add(year);
            }
            YearCB.ItemsSource = years;
            YearCB.SelectedItem = DateTime.Now.Year;

            var months = new List<int>(12);
            for (int month = 1; month <= 12; month++)
            {
                months.Add(month);
            }
            MonthCB.ItemsSource = months;
            MonthCB.SelectedItem = DateTime.Now.Month;

            // The person list is fetched from the server again on every call.
            PersonCB.ItemsSource = GetPersonsToFilter();
        }

        private void DateFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshData();
        }

        private List<AttendanceRecordWithPersonalData> GetFilteredRecords(int? year, int? month, Person person)
        {
            DateTime fromDate;
            DateTime toDate;

            if (year.HasValue && month.HasValue)
            {
                // The range starts on the first of the month and ends on the first of the next
                // month. AddMonths rolls the year over, so 2019 and 12 gives 2019-12-01 to
                // 2020-01-01. When year or month is missing, the full range from 2018 to now is
                // used.
                fromDate = new DateTime(year.Value, month.Value, 1);
                toDate = fromDate.AddMonths(1);
            }
            else
            {
                fromDate = new DateTime(2018, 1, 1);
                toDate = DateTime.Now;
            }

            return GetRecords(fromDate, toDate, person);
        }

        public List<Person> GetPersonsToFilter()
        {
            var response = Globals.Client?.Get<HttpWebResponse>("/LoadAllPersons");
            var loadResponse = Deserialize<LoadAllPersonsResponse>(response.GetResponseStream());

            // Sorts by Id ascending so the filter lists people in id order.
            loadResponse?.Persons?.Sort((x, y) => x.Id.CompareTo(y.Id));

            return (loadResponse?.Status?.Code == (int)SaveDataStatus.OK) ? loadResponse.Persons : null;
        }

        private void ApplyPersonFilter(List<AttendanceRecordWithPersonalData> records)
        {
            // With no Person selected, the records are left unfiltered.
            if (!(PersonCB.SelectedItem is Person person)) return;
            records?.RemoveAll(r => r.IdPerson != person.Id);
        }

        private void PersonCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshData();
        }

        public void InitPanel()
        {
            GetAllRecords();

            if (autoRefreshTimer == null)
            {
                // First tick after three seconds, then every three seconds. The null check means
                // repeated InitPanel calls reload the data without adding timers.
                autoRefreshTimer = new Timer(this.AutoRefresh_OnTime, null, TimeSpan.FromSeconds(3.0), TimeSpan.FromSeconds(3.0));
            }
        }

        protected void AutoRefresh_OnTime(Object data)
        {
            // The refresh is handed to a task so the timer callback returns at once.
            Task.Run(() => RefreshData());
        }

        protected void RefreshData()
        {
            int? year = null;
            int? month = null;
            Person person = null;

            // Filter values are read on the UI thread, because RefreshData is also called from the
            // timer's pool thread.
            this.Dispatcher.Invoke(() =>
            {
                year = (this.YearCB.SelectedItem as int?);
                month = (this.MonthCB.SelectedItem as int?);
                person = this.PersonCB.SelectedItem as Person;
            });

            List<AttendanceRecordWithPersonalData> records = null;
            try
            {
                records = GetFilteredRecords(year, month, person);
            }
            catch (WebServiceException wse)
            {
                IgnoreBusyStatus(wse);
                return;
            }

            this.Dispatcher.Invoke(() =>
            {
                try
                {
                    // The new list holds new objects, so the selection is remembered by record Id
                    // and looked up again in the new list.
                    var selectID = (AttendanceRecordsLV.SelectedItem as AttendanceRecord)?.Id;

                    if (records != null)
                    {
                        AttendanceRecordsLV.ItemsSource = records;
                    }
                    else
                    {
                        AttendanceRecordsLV.ItemsSource = null;
                    }

                    if (selectID != null)
                    {
                        AttendanceRecordsLV.SelectedItem = records.Find(r => r.Id == selectID);
                    }

                }
                catch (Exception)
                {
                }
            });
        }

        public void Dispose()
        {
            // Stops further ticks before disposing, and resetting the field lets a later InitPanel
            // start a new timer.
            this.autoRefreshTimer?.Change(Timeout.Infinite, Timeout.Infinite);
            this.autoRefreshTimer?.Dispose();
            this.autoRefreshTimer = null;
        }
        #endregion
    }
}
