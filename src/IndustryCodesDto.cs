/*
 * Holds one industry code entry: Guid Id, code and name.
 */
using System;

namespace CVRConnect
{
    public class IndustryCodesDto
    {
        public virtual Guid Id { get; set; }

        public virtual string Code { get; set; }

        public virtual string Name { get; set; }
    }
}
