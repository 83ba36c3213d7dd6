// Stand-in for Microsoft.Office.Interop.Outlook, the interop assembly of Outlook (a host program reached through
// COM), which no registry serves. Declarations only, of the types and members that ZalleVik calls, with the real
// enum values; nothing stands behind them, since no COM object can be made under Mono.
namespace Microsoft.Office.Interop.Outlook
{
    using System;

    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olTaskItem = 3
    }

    public enum OlDefaultFolders
    {
        olFolderCalendar = 9
    }

    public enum OlMeetingRecipientType
    {
        olOrganizer = 0,
        olRequired = 1,
        olOptional = 2,
        olResource = 3
    }

    public interface Application
    {
        object CreateItem(OlItemType ItemType);
        NameSpace GetNamespace(string Type);
    }

    public interface NameSpace
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
    }

    public interface MAPIFolder
    {
        string Name { get; }
        Items Items { get; }
    }

    public interface Items
    {
        AppointmentItem GetFirst();
        AppointmentItem GetNext();
    }

    public interface _AppointmentItem
    {
        DateTime Start { get; set; }
        DateTime End { get; set; }
        string Location { get; set; }
        string Body { get; set; }
        bool AllDayEvent { get; set; }
        string Subject { get; set; }
        Recipients Recipients { get; }
        void Save();
        void Display(object Modal);
    }

    public interface AppointmentItem : _AppointmentItem
    {
    }

    public interface Recipients
    {
        Recipient Add(string Name);
        bool ResolveAll();
    }

    public interface Recipient
    {
        int Type { get; set; }
    }

    public interface TaskItem
    {
        string Subject { get; set; }
        string Body { get; set; }
        DateTime StartDate { get; set; }
        DateTime DueDate { get; set; }
        void Save();
    }
}
