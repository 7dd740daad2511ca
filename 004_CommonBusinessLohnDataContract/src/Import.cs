namespace Common.Business.Lohn.Data.Contract
{
    using System;

    using System.Xml.Serialization;

    /// <summary>
    /// Import Data
    /// </summary>
    [Serializable]
    public class Import
    {
        /// <summary>
        /// Value indicating, that <see cref="Position"/> Parameter is missing.
        /// </summary>
        private const int PositionUnknown = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="Import"/> class.
        /// </summary>
        public Import()
        {
            // #47960 - Some import files are based on Office Open XML format where "int" values need to be specified. Just omitting the position value ends in price increasing if multiple "FirmenID"s are inserted. (Cause: Deserialization does not provide proper error handling; "int" parameters way to complex to be a nullable type)
            this.Position = PositionUnknown;
            // XmlSerializer writes Position only when PositionSpecified is true. On reading, it
            // sets the flag only if the attribute was present, so -1 with false means the
            // attribute was absent.
            this.PositionSpecified = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Import"/> class.
        /// </summary>
        public Import(string name, string value) : this()
        {
            // Whitespace-only names are rejected as well, still with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            this.Name = name;
            // Value may be null. XmlSerializer then omits the Value attribute.
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Import"/> class.
        /// </summary>
        public Import(string name, string value, int position) : this(name, value)
        {
            // Positions start at 1. Zero and negative values are rejected, which keeps -1 free to
            // mean unknown.
            if (position <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(position));
            }

            this.Position = position;
            this.PositionSpecified = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Import"/> class.
        /// </summary>
        public Import(string name, string value, string gruppenId) : this(name, value)
        {
            // nur prüfen, ob <see cref="gruppenId"/> Länge > 0; ref: #46548 
            if (gruppenId.Length == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(gruppenId));
            }

            // This overload leaves Position at -1 and PositionSpecified false.
            this.GruppenId = gruppenId;
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Position.
        /// </summary>
        [XmlAttribute("Position")]
        public int Position { get; set; }

        /// <summary>
        /// Gets or sets if the <see cref="Position"/> field is specified.
        /// </summary>
        [XmlIgnore]
        public bool PositionSpecified { get; set; }

        /// <summary>
        /// Gets or sets the GruppenId.
        /// </summary>
        [XmlAttribute("GruppenId")]
        public string GruppenId { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        [XmlAttribute("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// File status
    /// </summary>
    [Serializable]
    public class FileStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileStatus"/> class.
        /// </summary>
        public FileStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileStatus"/> class.
        /// </summary>
        /// <param name="fileName"> The file name. </param>
        /// <param name="status"> The status. </param>
        public FileStatus(string fileName, FileProcessStatus status)
        {
            // IsManuallySpecified and TimestampSpecified stay false here. XmlSerializer therefore
            // omits IsManually and Timestamp until a caller sets those flags.
            this.FileName = fileName;
            this.Status = status;
        }

        /// <summary>
        /// Gets or sets the File name
        /// </summary>
        [XmlAttribute("FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets if the application should import this file manually 
        /// </summary>
        [XmlAttribute("IsManually")]
        public bool IsManually { get; set; }
        
        /// <summary>
        /// Gets or sets if the <see cref="IsManually"/> field is specified.
        /// </summary>
        [XmlIgnore]
        public bool IsManuallySpecified { get; set; }

        /// <summary>
        /// Gets or sets the Processing status of the file
        /// </summary>
        [XmlAttribute("Status")]
        public FileProcessStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the timestamp
        /// </summary>
        [XmlAttribute("Timestamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets if the <see cref="Timestamp"/> field is specified.
        /// </summary>
        [XmlIgnore]
        public bool TimestampSpecified { get; set; }

        /// <summary>
        /// Gets or sets the user name
        /// </summary>
        [XmlAttribute("UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets if the file is ignored
        /// </summary>
        [XmlAttribute("IsIgnored")]
        public bool IsIgnored { get; set; }
    }
}
