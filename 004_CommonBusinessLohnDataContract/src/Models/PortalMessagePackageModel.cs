using System;

namespace Common.Business.Lohn.Data.Contract.Models
{
    /// <summary>
    /// Eine Nachricht (Paket) aus dem Lohnportal.
    /// </summary>
    public class PortalMessagePackageModel
    {
        public uint MandantenNr { get; set; }

        public string MandantenName { get; set; }

        public Guid? OfficeManagerEntryId { get; set; }

        public string Description { get; set; }

        public DateTime ReceiveTimestamp { get; set; }

        public bool IsVerarbeitet { get; set; }

        /// <summary>
        /// "erledigt" oder "offen".
        /// </summary>
        public string IsVerarbeitetText { get; set; }

        /// <summary>
        /// Art der Nachricht (Lohnvorerfassung, Sofortmeldung, Personalfragebogen).
        /// </summary>
        public string Typ { get; set; }
    }
}
