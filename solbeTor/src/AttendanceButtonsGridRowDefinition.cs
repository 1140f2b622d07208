/*
 * Defines one row of a page's button grid: its number, relative height and button margin.
 */
namespace solbeTor
{
    public class AttendanceButtonsGridRowDefinition
    {
        public short PageNumber { get; set; }

        public short RowNumber { get; set; }

        public short ProportionalHeight { get; set; }

        public short ButtonMargin { get; set; }
    }
}
