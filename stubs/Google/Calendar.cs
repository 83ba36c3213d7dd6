// Stand-in for Google.GData.Calendar (Google's GData library, which no registry serves): the members ZalleVik calls.
// CalendarService speaks CalDAV to Radicale, which stands in for Google Calendar (see DESIGN.md): the feed URI is the
// account's calendar collection, made on first use; Query is a calendar-query REPORT, Insert a PUT of one VEVENT.
namespace Google.GData.Calendar
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Xml;
    using Google.GData.Client;
    using Google.GData.Extensions;

    public enum CalendarSortOrder
    {
        ascending,
        descending
    }

    public class EventQuery
    {
        public Uri Uri { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public CalendarSortOrder SortOrder { get; set; }
    }

    public class EventEntry
    {
        public AtomTextConstruct Title { get; } = new AtomTextConstruct();
        public AtomContent Content { get; } = new AtomContent();
        public List<Where> Locations { get; } = new List<Where>();
        public List<When> Times { get; } = new List<When>();
    }

    public class EventFeed
    {
        public List<EventEntry> Entries { get; } = new List<EventEntry>();
    }

    public class CalendarService
    {
        private const string UtcFormat = "yyyyMMdd'T'HHmmss'Z'";

        private readonly string applicationName;
        private string authorization;
        private bool calendarMade;

        public CalendarService(string applicationName)
        {
            this.applicationName = applicationName;
        }

        public void setUserCredentials(string username, string password)
        {
            // In this stub the name and password go out as HTTP Basic authorization on every
            // request, while the GData library logs in to the Google account and sends the token
            // it gets back.
            this.authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
        }

        /// <summary>The events that overlap StartTime..EndTime, with their times in local time, sorted by start.</summary>
        public EventFeed Query(EventQuery query)
        {
            MakeCalendar(query.Uri);
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<C:calendar-query xmlns:D=\"DAV:\" xmlns:C=\"urn:ietf:params:xml:ns:caldav\">"
                + "<D:prop><C:calendar-data/></D:prop>"
                + "<C:filter><C:comp-filter name=\"VCALENDAR\"><C:comp-filter name=\"VEVENT\">"
                + "<C:time-range start=\"" + query.StartTime.ToUniversalTime().ToString(UtcFormat, CultureInfo.InvariantCulture)
                + "\" end=\"" + query.EndTime.ToUniversalTime().ToString(UtcFormat, CultureInfo.InvariantCulture) + "\"/>"
                + "</C:comp-filter></C:comp-filter></C:filter>"
                + "</C:calendar-query>";

            XmlDocument multistatus = new XmlDocument();
            multistatus.LoadXml(Send("REPORT", query.Uri, "1", "application/xml; charset=utf-8", body));

            EventFeed feed = new EventFeed();
            foreach (XmlNode data in multistatus.GetElementsByTagName("calendar-data", "urn:ietf:params:xml:ns:caldav"))
            {
                feed.Entries.AddRange(ReadEvents(data.InnerText));
            }
            feed.Entries.Sort((a, b) => query.SortOrder == CalendarSortOrder.ascending
                ? a.Times[0].StartTime.CompareTo(b.Times[0].StartTime)
                : b.Times[0].StartTime.CompareTo(a.Times[0].StartTime));
            return feed;
        }

        /// <summary>Stores the entry as a new event of the calendar at feedUri.</summary>
        public EventEntry Insert(Uri feedUri, EventEntry entry)
        {
            MakeCalendar(feedUri);
            string uid = Guid.NewGuid().ToString();
            string ics = "BEGIN:VCALENDAR\r\n"
                + "VERSION:2.0\r\n"
                + "PRODID:-//" + Escape(this.applicationName) + "//JA\r\n"
                + "BEGIN:VEVENT\r\n"
                + "UID:" + uid + "\r\n"
                + "DTSTAMP:" + DateTime.UtcNow.ToString(UtcFormat, CultureInfo.InvariantCulture) + "\r\n"
                + "DTSTART:" + entry.Times[0].StartTime.ToUniversalTime().ToString(UtcFormat, CultureInfo.InvariantCulture) + "\r\n"
                + "DTEND:" + entry.Times[0].EndTime.ToUniversalTime().ToString(UtcFormat, CultureInfo.InvariantCulture) + "\r\n"
                + "SUMMARY:" + Escape(entry.Title.Text) + "\r\n"
                + "DESCRIPTION:" + Escape(entry.Content.Content) + "\r\n"
                + "LOCATION:" + Escape(entry.Locations.Count > 0 ? entry.Locations[0].ValueString : "") + "\r\n"
                + "END:VEVENT\r\n"
                + "END:VCALENDAR\r\n";
            Send("PUT", new Uri(feedUri, uid + ".ics"), null, "text/calendar; charset=utf-8", ics);
            // This stub hands back the very entry it was given, while the GData library returns a
            // new entry read from the server's reply, with the fields the server assigned.
            return entry;
        }

        // Every Google account has its calendar: the first call makes it. An HTTP error status (it exists already)
        // is fine; a failed connection throws.
        private void MakeCalendar(Uri feedUri)
        {
            if (this.calendarMade)
            {
                return;
            }
            try
            {
                Send("MKCALENDAR", feedUri, null, null, null);
            }
            catch (WebException e)
            {
                if (e.Response == null)
                {
                    throw;
                }
                e.Response.Close();
            }
            this.calendarMade = true;
        }

        private string Send(string method, Uri uri, string depth, string contentType, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Headers["Authorization"] = this.authorization;
            if (depth != null)
            {
                request.Headers["Depth"] = depth;
            }
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType;
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        // One calendar object (RFC 5545): lines are unfolded, then each VEVENT becomes an entry.
        private static List<EventEntry> ReadEvents(string ics)
        {
            List<EventEntry> events = new List<EventEntry>();
            string unfolded = ics.Replace("\r\n", "\n").Replace("\n ", "").Replace("\n\t", "");
            Dictionary<string, string> values = null;
            foreach (string line in unfolded.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                string name = line.Substring(0, colon).Split(';')[0].ToUpperInvariant();
                string value = line.Substring(colon + 1);
                if (name == "BEGIN" && value == "VEVENT")
                {
                    values = new Dictionary<string, string>();
                }
                else if (name == "END" && value == "VEVENT")
                {
                    EventEntry entry = new EventEntry();
                    entry.Title.Text = values.ContainsKey("SUMMARY") ? Unescape(values["SUMMARY"]) : "";
                    entry.Content.Content = values.ContainsKey("DESCRIPTION") ? Unescape(values["DESCRIPTION"]) : "";
                    entry.Locations.Add(new Where { ValueString = values.ContainsKey("LOCATION") ? Unescape(values["LOCATION"]) : "" });
                    entry.Times.Add(new When(ReadTime(values["DTSTART"]), ReadTime(values["DTEND"])));
                    events.Add(entry);
                    values = null;
                }
                else if (values != null && !values.ContainsKey(name))
                {
                    values[name] = value;
                }
            }
            return events;
        }

        // Times are stored in UTC ("Z"); the caller sees local time.
        private static DateTime ReadTime(string value)
        {
            return DateTime.ParseExact(value, UtcFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        private static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    sb.Append(text[i] == 'n' || text[i] == 'N' ? "\r\n" : text[i].ToString());
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }
    }
}
