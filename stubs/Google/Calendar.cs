// Stand-in for Google.GData.Calendar (Google's GData library, which no registry serves): the members ZalleVik calls.
// SKELETON: CalDAV behaviour still to come (issue 7).
namespace Google.GData.Calendar
{
    using System;
    using System.Collections.Generic;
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
        public CalendarService(string applicationName)
        {
        }

        public void setUserCredentials(string username, string password)
        {
        }

        public EventFeed Query(EventQuery query)
        {
            throw new NotImplementedException();
        }

        public EventEntry Insert(Uri feedUri, EventEntry entry)
        {
            throw new NotImplementedException();
        }
    }
}
