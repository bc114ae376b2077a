/*
 * Extends DatahubSummaryDto with four string auditor fields (type of assistance, name, CVR,
 * description) and a free-text remark.
 */
namespace CVRConnect
{
    public class DatahubDto : DatahubSummaryDto
    {
        public string TypeOfAuditorAssistance { get; set; }

        public string AuditorName { get; set; }

        public string AuditorCVR { get; set; }

        public string AuditorDescription { get; set; }

        public string Remark { get; set; }
    }
}
