/*
 * Checks the solbeTor library's observable behaviour through its public members: enum labels read
 * and looked up, the listening URI built from the server address, the queue's Process event,
 * Person and AttendanceRecord derived values, and the local time and time zone setters. Each fact
 * builds its own objects. The time zone test sets process-wide environment variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace solbeTor.Tests
{
    public class EnumLabelTests
    {
        [Fact]
        public void LabelsAreReadAndFoundBothWays()
        {
            // Expected labels can differ from member names, as Administrator reads
            // "Administrátor".
            Assert.Equal("Administrátor", EnumDescription.Get(UserType.Administrator));
            Assert.Equal("TransactionNotConfirm", EnumDescription.Get(SaveDataStatus.TransactionNotConfirm));
            // Lookup goes by label, so "ByCard" yields Card.
            Assert.Equal(VerifyType.Card, EnumEx.GetValueFromDescription<VerifyType>("ByCard"));
            Assert.Equal(SaveDataStatus.OK, EnumEx.GetValueFromDescription<SaveDataStatus>("OK"));
            Assert.Equal("Personalista", new Person { UserType = UserType.PersonnelOfficer }.UserTypeName);
        }

        [Fact]
        public void DescribedMemberByNameAndNonEnumAreRefused()
        {
            // A member that has a label is not found by its bare name, and a non-enum type
            // argument is refused with a different exception.
            Assert.Throws<ArgumentException>(() => EnumEx.GetValueFromDescription<VerifyType>("Card"));
            Assert.Throws<InvalidOperationException>(() => EnumEx.GetValueFromDescription<int>("0"));
        }
    }

    public class GlobalsTests
    {
        [Fact]
        public void ListeningUriTakesEveryHost()
        {
            // The expected result keeps scheme and port but puts * in place of the host, with a
            // trailing slash.
            Assert.Equal("https://*:8443/", Globals.GetListeningAllFromUri(Globals.WinPadServerAPIBaseUri));
        }
    }

    public class IdentifierConcurrentQueueTests
    {
        [Fact]
        public void ProcessIsRaisedAfterEachEnqueueWithTheItemQueued()
        {
            var queue = new IdentifierConcurrentQueue();
            var counts = new List<int>();
            // Records how many identifiers the handler sees on each raise.
            queue.Process += identifiers => counts.Add(identifiers.Count);

            queue.EnqueueIdentifier(new Identifier("1234"));
            queue.EnqueueIdentifier(new Identifier(new FingerPrint()));

            // The second count of 2 shows that the first identifier is still queued when the
            // second is added.
            Assert.Equal(new[] { 1, 2 }, counts);
        }
    }

    public class PersonTests
    {
        [Fact]
        public void PersonFromPersonalDataCopiesEveryFieldAndCounts()
        {
            var data = new PersonPersonalData
            {
                Id = 7, PerNum = "P7", FName = "Jan", LName = "Novák", Title = " Ing. ",
                Password = "secret", Locked = true, UserType = UserType.Administrator
            };

            var person = new Person(data);

            Assert.Equal((7, "P7", "Jan", "Novák", " Ing. ", "secret", true, UserType.Administrator),
                (person.Id, person.PerNum, person.FName, person.LName, person.Title, person.Password, person.Locked, person.UserType));
            // With no card number set, CardCount is 0.
            Assert.Equal(0, person.CardCount);
            // The display form is last name, first name, then a comma and the trimmed title.
            Assert.Equal("Novák Jan, Ing.", person.ToString());

            person.CardNum = "1234";
            person.FingerPrintCount = 3;
            person.Faces = new List<Face> { new Face() };
            person.FaceCount = 5;
            person.Title = " ";
            // CardCount becomes 1 from the card number. FingerPrintCount keeps the 3 it was given,
            // but FaceCount reports the single face in Faces, not the 5 that was set.
            Assert.Equal((1, 3, 1), (person.CardCount, person.FingerPrintCount, person.FaceCount));
            // A whitespace-only title drops the comma part.
            Assert.Equal("Novák Jan", person.ToString());
        }
    }

    public class AttendanceRecordTests
    {
        [Fact]
        public void VerifyTypeIsReadAndWrittenThroughVerifyTypeId()
        {
            // VerifyType is read from VerifyTypeId, so 3 gives Face and Password writes back 2.
            var record = new AttendanceRecord { VerifyTypeId = 3 };
            Assert.Equal(VerifyType.Face, record.VerifyType);

            record.VerifyType = VerifyType.Password;
            Assert.Equal(2, record.VerifyTypeId);
        }
    }

    /// <summary>
    /// Runs on the stand-ins in stubs/: libkernel32.dll.so and tzutil.exe, both in the test output.
    /// </summary>
    public class SetDateTimeFncTests
    {
        /// <summary>
        /// Reads back the SYSTEMTIME that SetLocalDateTime passed on, through the same library
        /// name.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void GetRecordedLocalTime(out SetDateTimeFnc.SYSTEMTIME st);

        [Fact]
        public void SetLocalDateTimeHandsTheFieldsToSetLocalTime()
        {
            SetDateTimeFnc.SetLocalDateTime(new DateTime(2021, 3, 4, 5, 6, 7, 89, DateTimeKind.Utc));

            GetRecordedLocalTime(out var st);
            // The fields are passed unchanged from the UTC value, and wDayOfWeek is expected to
            // stay 0.
            Assert.Equal(new short[] { 2021, 3, 0, 4, 5, 6, 7, 89 },
                new[] { st.wYear, st.wMonth, st.wDayOfWeek, st.wDay, st.wHour, st.wMinute, st.wSecond, st.wMilliseconds });
        }

        [Fact]
        public void SetSystemTimeZoneRunsTzutilWithTheZone()
        {
            string record = Path.GetTempFileName();
            // The tzutil.exe that is run writes its arguments, one per line, to the file named
            // here. The test output folder is put first on PATH so that this tzutil.exe is found
            // first.
            Environment.SetEnvironmentVariable("TZUTIL_RECORD", record);
            Environment.SetEnvironmentVariable("PATH", AppContext.BaseDirectory + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            SetDateTimeFnc.SetSystemTimeZone("Central Europe Standard Time", false);
            Assert.Equal(new[] { "/s", "Central Europe Standard Time" }, File.ReadAllLines(record));

            // With true, the quotes are stripped from the zone and "_dstoff" is appended.
            SetDateTimeFnc.SetSystemTimeZone("\"Central Europe\" Standard Time", true);
            Assert.Equal(new[] { "/s", "Central Europe Standard Time_dstoff" }, File.ReadAllLines(record));
        }
    }
}
