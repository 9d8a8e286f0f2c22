/*
 * Scans the System event log from newest entry to oldest, picks entries with InstanceId 1 and
 * CategoryNumber 5, and compares each one's date with every yyyy-MM-dd date in its message. It
 * returns false when the summed gaps of 30 or more days are negative by more than a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace NortaBex {
    internal static class SyslogOperator {
        internal static bool IsSysTimeNotChanged() {
            bool flag = true;
            int num  = 0;
            int num2 = 0;
            EventLog eventLog = new EventLog {
                Log = "System"
            };
            TimeSpan span;
            DateTime  now    = DateTime.Now;
            List<DateTime> arrdatetime = new List<DateTime>();
            Regex          regex       = new Regex(@"\d{4}-\d{2}-\d{2}");
            for (int i = eventLog.Entries.Count - 1; i >= 0; i--) {
                if ((eventLog.Entries[i].InstanceId == 1L) && (eventLog.Entries[i].CategoryNumber == 5)) {
                    // The time of day is dropped, so Subtract yields whole-day differences.
                    now = new DateTime(eventLog.Entries[i].TimeGenerated.Year, 
                        eventLog.Entries[i].TimeGenerated.Month, eventLog.Entries[i].TimeGenerated.Day);
                    for (Match match = regex.Match(eventLog.Entries[i].Message); match.Success; match = match.NextMatch()) {
                        string str = match.Groups[0].Value;
                        // int.Parse or the DateTime constructor throws if a match holds an
                        // impossible date, such as month 13.
                        arrdatetime.Add( new DateTime( int.Parse(str.Substring(0, 4)), 
                            int.Parse(str.Substring(5, 2)), int.Parse(str.Substring(8, 2))));
                    }
                    foreach (DateTime time in arrdatetime) {
                        span = now.Subtract(time);
                        // Gaps shorter than 30 days in either direction are ignored.
                        if (Math.Abs(span.Days) >= 30) {
                            num += span.Days;
                            num2++;
                        }
                    }
                    // Clearing here keeps one entry's dates from being compared again under the
                    // next entry's date.
                    arrdatetime.Clear();
                }
            }
            // Example: two message dates 40 days after their entries give num -80 and num2 2, and
            // |-80| > 17 with num negative returns false.
            if ((Math.Abs(num) > (15 + num2)) && (num < 0)) {
                flag = false;
            }
            return flag;
        }
    }
}
