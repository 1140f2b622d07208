/*
 * Reply carrying attendance records paired with personal data, along with the Status of the load.
 */
using System.Collections.Generic;
using solbeTor;

namespace TestApplication.Models
{
    public class LoadAttendanceRecordsWithPersonResponse
    {
        public Status Status { get; set; }
        public List<AttendanceRecordWithPersonalData> Records { get; set; }
    }
}
