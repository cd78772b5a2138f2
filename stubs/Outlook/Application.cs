// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook): Outlook is a host
// program, so this stand-in has no Outlook behind it. Its default calendar holds the appointments
// of a local XML file whose path is the program config's appSettings value "OutlookCalendarFile"
// (environment variables are expanded; a relative path is taken from the program's folder). When
// the setting or the file is missing, creating the Application fails with a COMException, as it
// does where Outlook is not installed. Written from the callers in this repository
// (OutlookManager, OutlookImportProgressForm); only the members they use.
//
// The calendar file:
//
//   <Calendar>
//     <Appointment EntryID="A1" Subject="Review" Start="2024-05-03T09:00" End="2024-05-03T10:00"
//                  AllDayEvent="false" Location="Room 2" Organizer="Anna" Body="Agenda">
//       <Recurrence Type="olRecursWeekly" Interval="1" DayOfWeekMask="olMonday, olFriday"
//                   PatternStartDate="2024-05-03" PatternEndDate="2024-06-28" Occurrences="16">
//         <Exception OriginalDate="2024-05-10" Deleted="true"/>
//         <Exception OriginalDate="2024-05-17" Start="2024-05-17T11:00" End="2024-05-17T12:00"/>
//       </Recurrence>
//     </Appointment>
//   </Calendar>
//
// Dates are read in the invariant culture (ISO form as above). Appointment: Start is required;
// End defaults to Start; EntryID defaults to the appointment's position in the file (1, 2, ...);
// the texts default to empty and AllDayEvent to false. Recurrence (makes the appointment a
// recurring master): Type is an OlRecurrenceType name; Interval defaults to 1; DayOfWeekMask takes
// OlDaysOfWeek names; DayOfMonth, MonthOfYear and Instance default to 0; PatternStartDate defaults
// to the date of Start; PatternEndDate and Occurrences come together, and without them the pattern
// has no end date. Exception: OriginalDate is the date of the occurrence replaced; Deleted defaults
// to false; a changed occurrence takes the Appointment attributes, each defaulting to the master's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    #region Enumerations

    public enum OlDefaultFolders
    {
        olFolderCalendar = 9
    }

    #endregion

    /// <summary>
    /// The Outlook application, reached through the calendar file named in the config.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// The appSettings key naming the calendar file.
        /// </summary>
        public const string CalendarFileKey = "OutlookCalendarFile";

        private readonly NameSpace _Session;

        protected Application()
        {
            string path = ConfigurationManager.AppSettings[CalendarFileKey];
            if (string.IsNullOrEmpty(path))
            {
                throw new COMException("No calendar file is set: the appSettings key " + CalendarFileKey + " is missing.");
            }
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.ExpandEnvironmentVariables(path));
            if (!File.Exists(path))
            {
                throw new COMException("The calendar file " + path + " does not exist.");
            }
            _Session = new NameSpace(path);
        }

        public NameSpace Session
        {
            get { return _Session; }
        }

        /// <summary>
        /// The MAPI namespace, the only one there is.
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            if (type != "MAPI")
            {
                throw new COMException("Unknown namespace " + type + ".");
            }
            return _Session;
        }

        /// <summary>
        /// Nothing runs behind the stand-in, so there is nothing to close.
        /// </summary>
        public void Quit()
        {
        }
    }

    /// <summary>
    /// Creatable Outlook application.
    /// </summary>
    public class ApplicationClass : Application
    {
    }

    /// <summary>
    /// The MAPI namespace over the calendar file.
    /// </summary>
    public class NameSpace
    {
        private readonly string _CalendarFile;

        internal NameSpace(string calendarFile)
        {
            _CalendarFile = calendarFile;
        }

        /// <summary>
        /// The stand-in has a single local profile, so any profile logs on.
        /// </summary>
        public void Logon(object profile, object password, object showDialog, object newSession)
        {
        }

        /// <summary>
        /// The calendar folder, holding the appointments the file has now.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            XElement calendar = XDocument.Load(_CalendarFile).Root;
            var appointments = new List<AppointmentItem>();
            foreach (XElement element in calendar.Elements("Appointment"))
            {
                appointments.Add(new AppointmentItem(element, null, (appointments.Count + 1).ToString(CultureInfo.InvariantCulture)));
            }
            return new MAPIFolder(new Items(appointments));
        }
    }

    public class MAPIFolder
    {
        private readonly Items _Items;

        internal MAPIFolder(Items items)
        {
            _Items = items;
        }

        public Items Items
        {
            get { return _Items; }
        }
    }

    /// <summary>
    /// The items of a folder.
    /// </summary>
    public class Items : IEnumerable
    {
        private readonly List<AppointmentItem> _Items;

        internal Items(List<AppointmentItem> items)
        {
            _Items = items;
        }

        public int Count
        {
            get { return _Items.Count; }
        }

        /// <summary>
        /// The items whose property equals the value, for a filter of the form
        /// <c>[Property]='value'</c> (e.g. <c>[MessageClass]='IPM.Appointment'</c>).
        /// </summary>
        public Items Restrict(string filter)
        {
            Match match = Regex.Match(filter, @"^\s*\[(\w+)\]\s*=\s*'([^']*)'\s*$");
            var property = match.Success ? typeof (AppointmentItem).GetProperty(match.Groups[1].Value) : null;
            if (property == null)
            {
                throw new COMException("Cannot parse condition " + filter + ".");
            }
            return new Items(_Items.Where(i => Convert.ToString(property.GetValue(i, null), CultureInfo.InvariantCulture) == match.Groups[2].Value).ToList());
        }

        public IEnumerator GetEnumerator()
        {
            return _Items.GetEnumerator();
        }
    }
}
