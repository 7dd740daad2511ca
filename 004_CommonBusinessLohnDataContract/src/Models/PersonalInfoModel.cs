/*
 * Immutable summary of one employee, whose values are set only through the constructors.
 */
namespace Common.Business.Lohn.Data.Contract.Models
{
    /// <summary>
    /// Kurzinformation zu einem Mitarbeiter eines Mandanten.
    /// </summary>
    public class PersonalInfoModel
    {
        public PersonalInfoModel(uint mandantenNr, int pid, int personalNr, int personalLfdNr, string name)
        {
            MandantenNr = mandantenNr;
            PID = pid;
            PersonalNr = personalNr;
            PersonalLfdNr = personalLfdNr;
            Name = name;
        }

        /// <summary>
        /// This is for callers without PersonalLfdNr, which becomes 0; for example, (7, 12, 100,
        /// name) gives PersonalNr 100 and PersonalLfdNr 0.
        /// </summary>
        public PersonalInfoModel(uint mandantenNr, int pid, int personalNr, string name)
            : this(mandantenNr, pid, personalNr, 0, name)
        {
        }

        public uint MandantenNr { get; }

        public int PID { get; }

        public int PersonalNr { get; }

        public int PersonalLfdNr { get; }

        public string Name { get; }
    }
}
