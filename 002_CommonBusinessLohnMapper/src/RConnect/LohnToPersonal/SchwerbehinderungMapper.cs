/*
 * Maps the Schwerbehinderung element of an employee from the personal version's SchBe fields.
 * Three values are enum-coded, four are dates, and the office seat and file reference are copied
 * as stored strings. Map just returns MapLazy, because there is no nested element. Each
 * conversion's out flag sets the matching Specified property, so values that do not convert are
 * omitted.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class SchwerbehinderungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung
    {
        internal SchwerbehinderungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // One flag is declared per optional value, because an out argument needs a variable to
            // write into.
            bool isSbPersonengruppe;
            bool isSbWochenarbeitszeit;
            bool isDienststelle;
            bool isSbGueltigAb;
            bool isSbGueltigBis;
            bool isSbAusbildungsbeginn;
            bool isSbAusbildungsende;
            // Object initializer assignments run in textual order. Each flag is therefore written
            // by its conversion before the following Specified assignment reads it.
            return (T) new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung
                       {
                           // Group, weekly working time and office use plain ToEnum; when a
                           // conversion fails, its enum field is not emitted. The validity and
                           // training dates are converted independently, with no ordering check
                           // between a start and its end.
                           SbPersonengruppe = PersonalVersion.Daten("SchBePersgruppe").ToEnum<SBPersonengruppeSType>(out isSbPersonengruppe),
                           SbPersonengruppeSpecified = isSbPersonengruppe,
                           SbWochenarbeitszeit = PersonalVersion.Daten("SchBeWoArbeitz").ToEnum<SBWochenarbeitszeitSType>(out isSbWochenarbeitszeit),
                           SbWochenarbeitszeitSpecified = isSbWochenarbeitszeit,
                           Dienststelle = PersonalVersion.Daten("SchBeDienststel").ToEnum<DienststelleSType>(out isDienststelle),
                           DienststelleSpecified = isDienststelle,
                           DienststelleSitz = PersonalVersion.Daten("SchBeSitz"),
                           Aktenzeichen = PersonalVersion.Daten("SchBeAktzeichen"),
                           SbGueltigAb = PersonalVersion.Daten("SchBeGueltigAb").ToNullableDateTime(out isSbGueltigAb),
                           SbGueltigAbSpecified = isSbGueltigAb,
                           SbGueltigBis = PersonalVersion.Daten("SchBeGueltigBis").ToNullableDateTime(out isSbGueltigBis),
                           SbGueltigBisSpecified = isSbGueltigBis,
                           SbAusbildungsbeginn = PersonalVersion.Daten("SchBeAusbBeginn").ToNullableDateTime(out isSbAusbildungsbeginn),
                           SbAusbildungsbeginnSpecified = isSbAusbildungsbeginn,
                           SbAusbildungsende = PersonalVersion.Daten("SchBeAusbEnde").ToNullableDateTime(out isSbAusbildungsende),
                           SbAusbildungsendeSpecified = isSbAusbildungsende,
                       };      
        }
    }
}
