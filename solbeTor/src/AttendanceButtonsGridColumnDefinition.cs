/*
 * Defines one column of a page's button grid: its number, relative width and button margin.
 */
namespace solbeTor
{
    public class AttendanceButtonsGridColumnDefinition
    {
        public short PageNumber { get; set; }

        public short ColumnNumber { get; set; }

        public short ProportionalWidth { get; set; }

        public short ButtonMargin{ get; set; }
    }
}
