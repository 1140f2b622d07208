/*
 * Holds one attendance button's data: its status code or work code, which of the two it uses, its
 * label, icon and font size, its page and place on a button grid, and whether it is shown.
 */
namespace solbeTor
{
    public class AttendanceButton
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public AttendanceButtonUsingType AttendanceButtonUsing { get; set; }

        public short StatusCode { get; set; }

        public WorkCode WorkCode { get; set; }

        public string StatusLabel { get; set; }

        public short PageNumber { get; set; }

        public short LeftUpCornerPosition { get; set; }

        public short XDimension { get; set; }

        public short YDimension { get; set; }

        public string IconFilePath { get; set; }

        public short FontSize { get; set; }

        public bool Visible { get; set; }
    }
}
