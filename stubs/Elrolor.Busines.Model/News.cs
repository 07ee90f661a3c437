// Stand-in for the news types of the maker's business-model assembly (Elrolor.Busines.Model.News):
// the request members that NewsService sends and the reply members that carry the server's answer.
namespace Elrolor.Busines.Model.News
{
    using System;

    /// <summary>
    /// Asks for the body of one news message.
    /// </summary>
    public class NewsMessageBodyLoadRequest
    {
        public string Id { get; set; }

        public string HighlightWordsAndPhrazes { get; set; }

        public string AndText { get; set; }

        public string PhraseText { get; set; }

        public string OrText { get; set; }
    }

    /// <summary>
    /// Asks for the body of one calendar message.
    /// </summary>
    public class CalendarMessageBodyLoadRequest
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// Asks for the headers of the messages that hold a text.
    /// </summary>
    public class SearchNewsRequest
    {
        public string Text { get; set; }

        public bool SearchExclusion { get; set; }

        public bool HeadLinesOnly { get; set; }

        public bool ImportantNewsOnly { get; set; }

        public bool RemoveSummaries { get; set; }

        public bool RemoveAnonses { get; set; }

        public bool RemoveQuotes { get; set; }

        public bool RemoveComments { get; set; }

        public int LoadCount { get; set; }

        public string RubricsMain { get; set; }

        public string RubricsFilters { get; set; }

        public bool IncludeHeaderInfo { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public string LastProcessedPartition { get; set; }

        public string MinFoundNewsDate { get; set; }
    }

    /// <summary>
    /// The body of a message.
    /// </summary>
    public class MessageBodyLoadReply
    {
        public string Id { get; set; }

        public string Body { get; set; }
    }

    /// <summary>
    /// The header of a message.
    /// </summary>
    public class MessageHeaderLoadReply
    {
        public string Id { get; set; }

        public DateTime Time { get; set; }

        public string Title { get; set; }
    }

    /// <summary>
    /// The headers found.
    /// </summary>
    public class SearchNewsReply
    {
        public MessageHeaderLoadReply[] Headers { get; set; }
    }
}
