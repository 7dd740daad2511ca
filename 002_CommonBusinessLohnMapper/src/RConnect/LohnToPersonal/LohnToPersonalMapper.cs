/*
 * Common base for the mappers that turn one employee's payroll data into the personal export
 * types. It validates and holds the client, the personal record and the personal version, and
 * hands the XSD data provider to Mapper<T>. Subclasses read fields either through PersonalVersion
 * or through the positional Daten helper.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal abstract class LohnToPersonalMapper<T> : Mapper<T>
    {
        private IMandant _mandant;
        private IPersonal _personal;
        private IPersonalVersion _personalVersion;

        internal LohnToPersonalMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(personalXsdDataProvider) 
        {
            // A null client, personal record or version fails at construction, so subclass code
            // can read them without null checks. The XSD data provider is not checked here.
            if (mandant == null) throw new ArgumentNullException("mandant");
            if (personal == null) throw new ArgumentNullException("personal");
            if (personalVersion == null) throw new ArgumentNullException("personalVersion");

            _mandant = mandant;
            _personal = personal;
            _personalVersion = personalVersion;
        }

        protected IMandant Mandant { get { return _mandant; } }
        protected IPersonal Personal { get { return _personal; } }
        protected IPersonalVersion PersonalVersion { get { return _personalVersion; } }

        /// <summary>
        /// Wert des Lohnfeldes an einer Position ("Feld#Position").
        /// </summary>
        protected string Daten(string feld, int position)
        {
            // Used for repeated fields. For example, Daten("EmailAdresse", 2) reads the second
            // entry under the key built from Constants.Common.FieldFormat.
            return _personalVersion.Daten(string.Format(Constants.Common.FieldFormat, feld, position));
        }
    }
}
