// Stand-in for Google.GData.Client (Google's GData library, which no registry serves): the members ZalleVik calls.
namespace Google.GData.Client
{
    public class AtomTextConstruct
    {
        public string Text { get; set; }
    }

    public class AtomContent
    {
        public string Content { get; set; }
    }
}
