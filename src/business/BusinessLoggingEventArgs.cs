using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// Carries the tag, time and text of one business log entry.
    /// </summary>
    public class BusinessLoggingEventArgs : EventArgs
    {
        public string Content { get; set; }
        public DateTime Date { get; set; }
        public string Tag { get; set; }

        public BusinessLoggingEventArgs()
        {
        }

        /// <summary>
        /// Values are stored as given; null tag or content is not rejected.
        /// </summary>
        public BusinessLoggingEventArgs(string tag, DateTime date, string content)
        {
            Tag = tag;
            Date = date;
            Content = content;
        }
    }
}
