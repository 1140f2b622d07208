/*
 * Changes the machine's clock and time zone: SetLocalDateTime passes a DateTime's parts to the
 * Windows SetLocalTime call, and SetSystemTimeZone runs tzutil to switch the zone, then drops
 * .NET's cached zone data.
 */
using System;
using System.Runtime.InteropServices;

namespace solbeTor
{
    public class SetDateTimeFnc
    {
        /// <summary>
        /// Field order and types follow the Windows SYSTEMTIME layout, which the call reads as
        /// eight 16-bit values in this order.
        /// </summary>
        public struct SYSTEMTIME 
{
    public short wYear; 
    public short wMonth; 
    public short wDayOfWeek; 
    public short wDay; 
    public short wHour; 
    public short wMinute; 
    public short wSecond; 
    public short wMilliseconds; 
}


        [DllImport("kernel32.dll", SetLastError = true)]
        protected extern static bool SetLocalTime(ref SYSTEMTIME st);

        public static void SetLocalDateTime(DateTime dt)
        {            
            // wDayOfWeek stays 0; SetLocalTime ignores that member.
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (short)dt.Year; 
            st.wMonth = (short)dt.Month; 
            st.wDay = (short)dt.Day;
            st.wHour = (short)dt.Hour;
            st.wMinute = (short)dt.Minute;
            st.wSecond = (short)dt.Second;
            st.wMilliseconds = (short)dt.Millisecond;
            // The parts are applied as local time whatever dt's Kind is.
            SetLocalTime(ref st);
        }


        public static void SetSystemTimeZone(string timeZoneId, bool dstOff)
        {           
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = "tzutil.exe",
                Arguments = "/s \"" + timeZoneId?.Replace("\"", string.Empty) + (dstOff ? "_dstoff" : "") + "\"",
                UseShellExecute = false,
                CreateNoWindow = true,
            });
            if (p != null)
            {
                // Waiting for tzutil before ClearCachedData lets later TimeZoneInfo.Local reads
                // see the new zone.
                p.WaitForExit();
                p.Dispose();
                TimeZoneInfo.ClearCachedData();
            }                 
        }
    }
}  
