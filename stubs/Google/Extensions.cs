// Stand-in for Google.GData.Extensions (Google's GData library, which no registry serves): the members ZalleVik calls.
namespace Google.GData.Extensions
{
    using System;

    public class Where
    {
        public string ValueString { get; set; }
    }

    public class When
    {
        public When(DateTime start, DateTime end)
        {
            StartTime = start;
            EndTime = end;
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
