/*
 * Reply carrying a list of attendance records together with the Status of the load.
 */
using System.Collections.Generic;
using solbeTor;

namespace TestApplication.Models
{
    public class LoadAllAttendanceRecordsResponse
    {
        public Status Status { get; set; }
        public List<AttendanceRecord> Records { get; set; }
    }
}
