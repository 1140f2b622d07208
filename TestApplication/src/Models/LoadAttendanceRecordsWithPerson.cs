/*
 * Request whose reply is LoadAttendanceRecordsWithPersonResponse; the FromDate and ToDate values
 * travel as unparsed strings.
 */
using ServiceStack;

namespace TestApplication.Models
{
    public class LoadAttendanceRecordsWithPerson : IReturn<LoadAttendanceRecordsWithPersonResponse>
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
