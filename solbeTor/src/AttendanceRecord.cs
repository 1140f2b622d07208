/*
 * Extends the input record with an id, an action time and an enum view of the verify type.
 */
using System;

namespace solbeTor
{
    public class AttendanceRecord :AttendanceRecordInput
    {
        public int Id { get; set; }

        public DateTime ActionDate { get; set; }
        
        public VerifyType VerifyType
        {
            // Casts the stored short to the enum and back; a number with no enum member still
            // casts without error.
            get => (VerifyType)VerifyTypeId;
            set => VerifyTypeId = (short)value;
        }
    }
}
