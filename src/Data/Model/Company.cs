/*
 * Holds a company's name, status, industry code and nullable CVR and zip numbers as overridable
 * settable properties.
 */
namespace Data.Model
{
    public class Company
    {
        public virtual int? CvrNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual string Status { get; set; }

        public virtual string IndustryCode { get; set; }

        public virtual int? ZipCode { get; set; }
    }
}
