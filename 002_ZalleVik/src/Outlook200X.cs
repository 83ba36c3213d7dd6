// SKELETON: to be written (open issue).
namespace ZalleVik
{
    using System;

    public class Outlook200X
    {
        public void AddTaskItem(string subject, string body, DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }
    }
}
