/*
 * Adds a person to an attendance record, with display labels for its out mode, work code and
 * verify type.
 */
namespace solbeTor
{
    public class AttendanceRecordWithPersonalData : AttendanceRecord
    {
        public Person Person { get; set; }

        public string OutModeLabel { get; set; }

        public string WorkCodeLabel { get; set; }

        public string VerifyTypeLabel { get; set; }
    }
}
