namespace Common.Business.Lohn.Data.Contract
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using ProtoBuf;

    /// <summary>
    ///     GehaltsmodellZeile.
    /// </summary>
    [ProtoContract]
    public class GehaltsModellZeile : IExtensible
    {
        /// <summary>
        /// protobuf-net keeps fields with unknown tags here, so they survive a read and write round
        /// trip. Tags 1 to 7 define the wire format, and changing them breaks existing data.
        /// IsRequired makes protobuf-net write the value even when it is 0 or false. ModellNummer
        /// has no ProtoMember and is XmlIgnore, so neither serializer writes it.
        /// </summary>
        private IExtension extensionData;

        /// <summary>
        ///     Gets or sets the feld.
        /// </summary>
        /// <value>
        ///     Das Feld.
        /// </value>
        [ProtoMember(1, IsRequired = true, Name = @"feld")]
        public int feld { get; set; }

        /// <summary>
        ///     Gets or sets the bezeichnung.
        /// </summary>
        /// <value>
        ///     Die Bezeichnung.
        /// </value>
        [ProtoMember(2, IsRequired = true, Name = @"bezeichung")]
        public string bezeichung { get; set; }

        /// <summary>
        ///     Gets or sets the anzeige.
        /// </summary>
        /// <value>
        ///     Die Anzeige.
        /// </value>
        [ProtoMember(3, IsRequired = true, Name = @"anzeige")]
        public bool anzeige { get; set; }

        /// <summary>
        ///     Gets or sets the startmonat.
        /// </summary>
        /// <value>
        ///     Der Startmonat.
        /// </value>
        [ProtoMember(4, IsRequired = true, Name = @"startmonat")]
        public int startmonat { get; set; }

        /// <summary>
        ///     Gets or sets the zyklus.
        /// </summary>
        /// <value>
        ///     Der Zyklus.
        /// </value>
        [ProtoMember(5, IsRequired = true, Name = @"zyklus")]
        public Zyklus zyklus { get; set; } = Zyklus.Monatlich;

        /// <summary>
        /// Gets or sets the lohnart.
        /// </summary>
        /// <value>
        /// Die Lohnart.
        /// </value>
        [ProtoMember(6, IsRequired = true, Name = @"lohnart")]
        public int lohnart { get; set; }

        /// <summary>
        ///     Gets or sets the Einmalbetrag.
        /// </summary>
        /// <value>
        ///     Der Einmal Betrag.
        /// </value>
        [ProtoMember(7, IsRequired = true, Name = @"einmalbetrag")]
        public bool einmalbetrag { get; set; }

        /// <summary>
        ///     Gets or sets the ModellNummer.
        /// </summary>
        /// <value>
        ///     Das ModellNummer.
        /// </value>
        [XmlIgnore]
        public int ModellNummer { get; set; }

        /// <summary>
        /// The explicit interface implementation keeps this member off the public surface. When
        /// createIfMissing is false and nothing is stored, the result can be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
        }
    }

    /// <summary>
    ///     GehaltsModellZeitZeile.
    /// </summary>
    [ProtoContract]
    public class GehaltsModellZeitZeile : IExtensible
    {
        /// <summary>
        /// This uses the same tags 1 to 6 as GehaltsModellZeile but has no einmalbetrag. Rows of
        /// the two types must not be mixed up, because tag 7 would be dropped into the extension
        /// data.
        /// </summary>
        private IExtension extensionData;

        /// <summary>
        ///     Gets or sets the feld.
        /// </summary>
        /// <value>
        ///     Das Feld.
        /// </value>
        [ProtoMember(1, IsRequired = true, Name = @"feld")]
        public int feld { get; set; }
       
        /// <summary>
        ///     Gets or sets the bezeichnung.
        /// </summary>
        /// <value>
        ///     Die Bezeichnung.
        /// </value>
        [ProtoMember(2, IsRequired = true, Name = @"bezeichung")]
        public string bezeichung { get; set; }

        /// <summary>
        ///     Gets or sets the anzeige.
        /// </summary>
        /// <value>
        ///     Die Anzeige.
        /// </value>
        [ProtoMember(3, IsRequired = true, Name = @"anzeige")]
        public bool anzeige { get; set; }

        /// <summary>
        ///     Gets or sets the startmonat.
        /// </summary>
        /// <value>
        ///     Der Startmonat.
        /// </value>
        [ProtoMember(4, IsRequired = true, Name = @"startmonat")]
        public int startmonat { get; set; }

        /// <summary>
        ///     Gets or sets the zyklus.
        /// </summary>
        /// <value>
        ///     Der Zyklus.
        /// </value>
        [ProtoMember(5, IsRequired = true, Name = @"zyklus")]
        public Zyklus zyklus { get; set; } = Zyklus.Monatlich;

        /// <summary>
        ///     Gets or sets the lohnart.
        /// </summary>
        /// <value>
        ///     Die Lohnart.
        /// </value>
        [ProtoMember(6, IsRequired = true, Name = @"lohnart")]
        public int lohnart { get; set; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
        }
    }

    /// <summary>
    ///     GehaltsModell.
    /// </summary>
    [ProtoContract]
    public class GehaltsModell : IExtensible
    {
        /// <summary>
        /// The lists are get-only, so protobuf-net fills the instances created by the initializers.
        /// Those initializers must stay, or deserialization has no list to add to. Row lists use
        /// tags 1 and 11, and the header fields use 100 to 102. New members need tags that are not
        /// in use yet.
        /// </summary>
        private IExtension extensionData;

        /// <summary>
        ///     Gets the zeilen.
        /// </summary>
        /// <value>
        ///     Die Zeilen.
        /// </value>
        [ProtoMember(1, Name = @"zeilen")]
        public List<GehaltsModellZeile> zeilen { get; } =
            new List<GehaltsModellZeile>();

        /// <summary>
        ///     Gets the zeilen mit Zeitwerten.
        /// </summary>
        /// <value>
        ///     Die Zeitzeilen.
        /// </value>
        [ProtoMember(11, Name = @"zeilenzeit")]
        public List<GehaltsModellZeitZeile> zeilenzeit { get; } =
            new List<GehaltsModellZeitZeile>();

        /// <summary>
        ///     Gets or sets the id.
        /// </summary>
        /// <value>
        ///     Die Id.
        /// </value>
        [ProtoMember(100, IsRequired = true, Name = @"id")]
        public int id { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        /// <value>
        ///     Der Name.
        /// </value>
        [ProtoMember(101, IsRequired = true, Name = @"name")]
        public string name { get; set; }

        /// <summary>
        ///     Gets or sets the hinweis.
        /// </summary>
        /// <value>
        ///     Die Hinweis.
        /// </value>
        [ProtoMember(102, IsRequired = true, Name = @"hinweis")]
        public string hinweis { get; set; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
        }
    }

    /// <summary>
    ///     ImportFile.
    /// </summary>
    [ProtoContract]
    public class ImportFile : IExtensible
    {
        /// <summary>
        /// This is the root message. Each entry under tag 1 becomes one GehaltsModell in order, and
        /// an empty list writes nothing.
        /// </summary>
        private IExtension extensionData;

        /// <summary>
        ///     Gets the modelle.
        /// </summary>
        /// <value>
        ///     Die Modelle.
        /// </value>
        [ProtoMember(1, Name = @"gehaltmodelle")]
        public List<GehaltsModell> gehaltmodelle { get; } =
            new List<GehaltsModell>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionData, createIfMissing);
        }
    }

}
