/*
 * Writes events into the device calendar through the Android calendar content provider. Each
 * DateTime is turned into epoch milliseconds in the America/Sao_Paulo zone. AdicionarEvento then
 * inserts the event into the first calendar the provider lists and adds a 15-minute alert
 * reminder. Event ids are passed around as strings, and "-1" means any failure. The static Context
 * must hold an Activity before the calls that use it: GetCalendarId checks it for null, while
 * AdicionarEvento and EventExists rely on their catch blocks, returning "-1" or false.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.Provider;
using Java.Util;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class SOLRITRACalendarService_Android : IRMSCalendarService
    {
        /// <summary>
        /// Sentinel returned whenever no calendar or event id could be obtained; callers compare
        /// against it.
        /// </summary>
        readonly string NULL_EVENT_ID = "-1";
        /// <summary>
        /// Despite the name, this is an IANA zone id; it is used both for the millisecond
        /// conversion and as the event's stored time zone.
        /// </summary>
        readonly string REGION_UTC = "America/Sao_Paulo";

        /// <summary>
        /// Declared here but not referenced by any method in this class.
        /// </summary>
        readonly static string[] INSTANCE_PROJECTION =
         {
            CalendarContract.Instances.EventId,
            CalendarContract.Instances.Begin,
            CalendarContract.Events.InterfaceConsts.Title,
        };

        public static Activity Context { get; set; }

        public string AddMessageToCalendar(string messageTitle, string messageBody, DateTime startDate, DateTime endDate)
        {
            return AdicionarEvento(GetDateTimeMS(startDate), GetDateTimeMS(endDate), messageTitle, messageBody);
        }

        /// <summary>
        /// Copies the date's calendar fields into a Java Calendar in the Sao Paulo zone and reads
        /// back epoch milliseconds, so the DateTime's Kind is not taken into account.
        /// </summary>
        long GetDateTimeMS(DateTime date)
        {
            Calendar calendar = Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone(REGION_UTC));
            calendar.Set(CalendarField.DayOfMonth, date.Day);
            calendar.Set(CalendarField.HourOfDay, date.Hour);
            calendar.Set(CalendarField.Minute, date.Minute);
            // Java months are zero-based while .NET months start at 1, so for example March (3) is
            // stored as 2.
            calendar.Set(CalendarField.Month, date.Month - 1);
            calendar.Set(CalendarField.Year, date.Year);

            return calendar.TimeInMillis;
        }

        string GetCalendarId()
        {
            try
            {
                Android.Net.Uri calendarUri = CalendarContract.Calendars.ContentUri;
                string[] calendarColumns = new string[] { CalendarContract.Calendars.InterfaceConsts.Id, CalendarContract.Calendars.InterfaceConsts.CalendarDisplayName, CalendarContract.Calendars.InterfaceConsts.AccountName };

                if (Context == null)
                    return NULL_EVENT_ID;

                ICursor cursor = Context.ContentResolver.Query(calendarUri, calendarColumns, null, null, null);

                // An empty result, meaning no calendars on the device, yields the sentinel rather
                // than an id.
                if (cursor.Count == 0) return NULL_EVENT_ID;

                // Takes whichever calendar the provider returns first; no sort order is requested,
                // so the choice depends on the provider.
                cursor.MoveToPosition(0);
                int calId = cursor.GetInt(cursor.GetColumnIndex(calendarColumns[0]));

                return calId.ToString();
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                return NULL_EVENT_ID;
            }
        }

        public string AdicionarEvento(long dtInicio, long dtFim, string tituloMensagem, string textoMensagem)
        {
            // When this returns "-1", the event is still attempted with that calendar id.
            string Calendar_Id = GetCalendarId();

            ContentValues event_values = new ContentValues();
            event_values.Put(CalendarContract.Events.InterfaceConsts.CalendarId, Calendar_Id);
            event_values.Put(CalendarContract.Events.InterfaceConsts.Title, tituloMensagem);
            event_values.Put(CalendarContract.Events.InterfaceConsts.Description, textoMensagem);
            event_values.Put(CalendarContract.Events.InterfaceConsts.Dtstart, dtInicio);
            event_values.Put(CalendarContract.Events.InterfaceConsts.Dtend, dtFim);

            event_values.Put(CalendarContract.Events.InterfaceConsts.EventTimezone, REGION_UTC);
            event_values.Put(CalendarContract.Events.InterfaceConsts.EventEndTimezone, REGION_UTC);
            try
            {
                // If Context is null this throws, and the catch below turns it into "-1".
                Android.Net.Uri new_event_uri = Context.ContentResolver.Insert(CalendarContract.Events.ContentUri, event_values);

                long event_id = 0;
                // The inserted row's URI ends with its numeric id, for example ".../events/42"
                // gives 42. If that segment is not numeric, the method returns before any reminder
                // is added.
                if (!long.TryParse(new_event_uri.LastPathSegment, out event_id))
                    return NULL_EVENT_ID;

                ContentValues reminder_values = new ContentValues();

                // The reminder fires 15 minutes before the event start, as an on-device alert.
                reminder_values.Put(CalendarContract.Reminders.InterfaceConsts.Minutes, 15);
                reminder_values.Put(CalendarContract.Reminders.InterfaceConsts.EventId, event_id);
                reminder_values.Put(CalendarContract.Reminders.InterfaceConsts.Method, (int)RemindersMethod.Alert);

                Context.ContentResolver.Insert(CalendarContract.Reminders.ContentUri, reminder_values);

                return event_id.ToString();
            }
            catch (Exception)
            {
                return NULL_EVENT_ID;
            }
        }

        public void OpenCreatedEvent(string eventID, string barTintHexColor, string backHexColor)
        {
            // Opens the event by its id through the calendar app's content URI.
            Device.OpenUri(new System.Uri("content://com.android.calendar/events/" + eventID));
        }

        public bool EventExists(string eventID)
        {
            try
            {
                Android.Net.Uri uri = CalendarContract.Events.ContentUri;
                string[] projection = new String[] { CalendarContract.Events.InterfaceConsts.Id };
                string selection = "( _id = ? )";
                string[] selectionArgs = new string[] { eventID };

                // Filters by _id with a bound parameter; any exception, including a null Context,
                // yields false.
                ICursor cursor = Context.ApplicationContext.ContentResolver.Query(uri, projection, selection, selectionArgs, null);

                // True as soon as at least one row matches the id.
                return cursor.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
