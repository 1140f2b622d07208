/*
 * Carries one attendance entry's person id and device number, plus its out mode, work code and
 * verify type as shorts.
 */
namespace solbeTor
{
    public class AttendanceRecordInput
    {
        public int IdPerson { get; set; }

        public string DeviceNumber { get; set; }

        public short OutMode { get; set; }

        public short WorkCode { get; set; }

        public short VerifyTypeId { get; set; }
    }
}
