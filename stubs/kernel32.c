/* Stand-in for kernel32.dll's SetLocalTime, so that the tests of SetDateTimeFnc run where there is
   no Windows: it keeps the SYSTEMTIME it was given instead of setting the clock, and
   GetRecordedLocalTime hands it back to the test. Built as libkernel32.dll.so beside the tests. */
typedef struct
{
    short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static SYSTEMTIME recorded;

int SetLocalTime(const SYSTEMTIME *st)
{
    recorded = *st;
    return 1;
}

void GetRecordedLocalTime(SYSTEMTIME *st)
{
    *st = recorded;
}
