namespace ZalleVik
{
    using System;

    using Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Outlook (2000 and later) through its COM automation object. AddTaskItem registers a ToDo;
    /// it catches nothing, so a missing Outlook reaches the caller's catch.
    /// </summary>
    public class Outlook200X
    {
        // ToDo登録
        public void AddTaskItem(string subject, string body, DateTime start, DateTime end)
        {
            Application appOutlook = (Application)Activator.CreateInstance(Type.GetTypeFromProgID("Outlook.Application"));
            TaskItem task = appOutlook.CreateItem(OlItemType.olTaskItem) as TaskItem;

            task.Subject = subject;
            task.Body = body;
            task.StartDate = start;
            task.DueDate = end;
            task.Save();
        }
    }
}
