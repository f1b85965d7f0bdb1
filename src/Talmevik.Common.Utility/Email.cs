using System;

namespace Talmevik.Common.Utility
{
    /// <summary>
    /// Settings of the sending e-mail account, stored with BinaryFormatter in
    /// EmailScheduler.SenderInfo.
    /// </summary>
    [Serializable]
    public class EmailConfig
    {
    }

    /// <summary>
    /// An e-mail handed to CoreCommon.SaveScheduledEmail.
    /// </summary>
    public class EmailObj
    {
        public Guid? PatientGUID { get; set; }
        public string PatientName { get; set; }
        public bool IsBodyHTML { get; set; }
        public string ToEmail { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime? ScheduleDate { get; set; }
        public EmailConfig SenderInfo { get; set; }
        public DateTime? SendDate { get; set; }
        /// <summary>
        /// Paths separated by ';'.
        /// </summary>
        public string AttachedFile { get; set; }
        public bool FailToSend { get; set; }
    }
}
