/*
 * Produces the merge entries for the SvDaten section of an employee payroll account, comparing
 * extern and intern values field by field. Its own ten fields come from MapLazy. The constructor
 * also builds six child mappers for the Krankenversicherung, Pflegeversicherung,
 * Rentenversicherung, Arbeitslosenversicherung, Krankenkasse and Versorgungswerk sub-records,
 * using the matching sub-objects of both records. Map appends each child's Map result after the
 * own entries in a fixed order, while MapLazy returns only the ten top-level entries. All children
 * share this mapper's ModelId and XSD data provider.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
  /// <summary>
  /// As with the other section mappers, only a T that the built List&lt;MergeModel&gt; satisfies,
  /// such as IEnumerable&lt;MergeModel&gt;, gets a non-null result from the as-casts.
  /// </summary>
  internal class SvDatenMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
  {
    /// <summary>
    /// The child mappers are fixed to IEnumerable&lt;MergeModel&gt;, so their Map results can go
    /// straight into AddRange whatever T this mapper uses.
    /// </summary>
    private ArbeitslosenversicherungMapper<IEnumerable<MergeModel>> _arbeitslosenversicherungMapper;
    /// <summary>
    /// _extern and _intern are never null once the constructor finishes, because it substitutes
    /// empty instances.
    /// </summary>
    private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten _extern;
    private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten _intern;
    private KrankenversicherungMapper<IEnumerable<MergeModel>> _krankenversicherungMapper;
    private PflegeversicherungMapper<IEnumerable<MergeModel>> _pflegeversicherungMapper;
    private RentenversicherungMapper<IEnumerable<MergeModel>> _rentenversicherungMapper;
    private SvDatenKrankenkasseMapper<IEnumerable<MergeModel>> _krankenkasseMapper;
    private SvDatenVersorgungswerkMapper<IEnumerable<MergeModel>> _versorgungswerkMapper;

    /// <summary>
    /// The two records and the provider are shared with the child mappers, so this constructor is
    /// also where the nested sub-records get distributed.
    /// </summary>
    internal SvDatenMapper
    (
      string modelId,
      PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenExtern,
      PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenIntern,
      IPersonalXsdDataProvider personalXsdDataProvider
    ) : base(modelId, personalXsdDataProvider)
    {
      _extern = svDatenExtern;
      _intern = svDatenIntern;

      // The null substitution must come before the child mappers are created, because reading
      // _extern.Krankenversicherung and the other sub-records would throw on a null record. The
      // sub-records themselves are passed on exactly as found, null or not.
      if(_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten(); }
      if(_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten(); }
      // Each child receives the same ModelId and provider as this mapper, together with the extern
      // and intern variants of one sub-record.
      _krankenversicherungMapper = new KrankenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Krankenversicherung, _intern.Krankenversicherung, personalXsdDataProvider);
      _pflegeversicherungMapper = new PflegeversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Pflegeversicherung, _intern.Pflegeversicherung, personalXsdDataProvider);
      _rentenversicherungMapper = new RentenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Rentenversicherung, _intern.Rentenversicherung, personalXsdDataProvider);
      _arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitslosenversicherung, _intern.Arbeitslosenversicherung, personalXsdDataProvider);
      _krankenkasseMapper = new SvDatenKrankenkasseMapper<IEnumerable<MergeModel>>(ModelId, _extern.Krankenkasse, _intern.Krankenkasse, personalXsdDataProvider);
      _versorgungswerkMapper = new SvDatenVersorgungswerkMapper<IEnumerable<MergeModel>>(ModelId, _extern.Versorgungswerk, _intern.Versorgungswerk, personalXsdDataProvider);
    }

    protected override string PersonalPropertyName => "SvDaten";

    /// <summary>
    /// Eager path: the ten top-level entries come first. Each child's entries follow in the order
    /// Krankenversicherung, Pflegeversicherung, Rentenversicherung, Arbeitslosenversicherung,
    /// Krankenkasse, Versorgungswerk. Reordering the AddRange calls changes the order callers see.
    /// </summary>
    public override T Map()
    {
      // Liste am Anfang erzeugen, sonst wird es sehr Speicher intensiv
      List<MergeModel> models = MapLazy().ToList();

      // This calls each child's Map rather than MapLazy, so whatever that child's eager path
      // returns is appended here.
      models.AddRange(_krankenversicherungMapper.Map());
      models.AddRange(_pflegeversicherungMapper.Map());
      models.AddRange(_rentenversicherungMapper.Map());
      models.AddRange(_arbeitslosenversicherungMapper.Map());
      models.AddRange(_krankenkasseMapper.Map());
      models.AddRange(_versorgungswerkMapper.Map());

      // The as-cast returns the list only when it is a T, for example T = IEnumerable<MergeModel>;
      // otherwise the caller receives null.
      return models.AsEnumerable<MergeModel>() as T;
    }

    /// <summary>
    /// Returns only the top-level SvDaten fields, and none of the six child sections. Each call
    /// builds a new list and repeats the lookups.
    /// </summary>
    public override T MapLazy()
    {
      // Nine entries follow the common pattern in group GroupIdSoz1, with keys of ModelId, a dot
      // and the field name. SvNummerUnbekannt differs in four ways: its second name string is
      // null, its group is GroupIdNotAccept, its intern value is passed as null, and no simple
      // type is looked up, so only the extern value is carried. Enumerated fields go through
      // GetEnumerationText with their element name, and optional ones pass their Specified flag
      // with the value.
      return new List<MergeModel>()
      {
        new MergeModel
        (
          $"{ModelId}.SvNummer",
          "SvNummer",
          "RVVersnr",
          typeof(string),
          Constants.Groups.GroupIdSoz1,
          "Versicherungsnummer",
          _extern.SvNummer,
          _intern.SvNummer,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("SvNummer")
        ),
        new MergeModel
        (
          $"{ModelId}.SvNummerUnbekannt",
          "SvNummerUnbekannt",
          null,
          typeof(bool),
          Constants.Groups.GroupIdNotAccept,
          "Versicherungsnummer liegt nicht vor",
          _extern.SvNummerUnbekannt.ToObject(_extern.SvNummerUnbekanntSpecified),
          null
        ),
        new MergeModel
        (
          $"{ModelId}.Statuskennzeichen",
          "Statuskennzeichen",
          "StatusKZAnmeld",
          typeof(StatuskennzeichenSType),
          Constants.Groups.GroupIdSoz1,
          "Statuskennzeichen",
          GetEnumerationText("Statuskennzeichen",_extern.Statuskennzeichen.ToValue(_extern.StatuskennzeichenSpecified)),
          GetEnumerationText("Statuskennzeichen",_intern.Statuskennzeichen.ToValue(_intern.StatuskennzeichenSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Statuskennzeichen")
        ),
        new MergeModel
        (
          $"{ModelId}.Personengruppe",
          "Personengruppe",
          "Personengruppe",
          typeof(PersonengruppeSType),
          Constants.Groups.GroupIdSoz1,
          "Personengruppe",
          GetEnumerationText("Personengruppe", _extern.Personengruppe.ToValue(_extern.PersonengruppeSpecified)),
          GetEnumerationText("Personengruppe", _intern.Personengruppe.ToValue(_intern.PersonengruppeSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Personengruppe")
        ),
        new MergeModel
        (
          $"{ModelId}.Taetigkeit",
          "Taetigkeit",
          "TaetigkSchlNeuTaetigkeit",
          typeof(string),
          Constants.Groups.GroupIdSoz1,
          "Ausgeübte Tätigkeit",
          _extern.Taetigkeit,
          _intern.Taetigkeit,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Taetigkeit")
        ),
        new MergeModel
        (
          $"{ModelId}.TaetigkeitBezeichnung",
          "TaetigkeitBezeichnung",
          "TaetigkSchlNeuBezeichnung",
          typeof(string),
          Constants.Groups.GroupIdSoz1,
          "Tätigkeit Bezeichnung",
          _extern.TaetigkeitBezeichnung,
          _intern.TaetigkeitBezeichnung,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("TaetigkeitBezeichnung")
        ),
        new MergeModel
        (
          $"{ModelId}.Schulabschluss",
          "Schulabschluss",
          "TaetigkSchlNeuSchule",
          typeof(SchulabschlussSType),
          Constants.Groups.GroupIdSoz1,
          "Höchster Schulabschluss",
          GetEnumerationText("Schulabschluss", _extern.Schulabschluss.ToValue(_extern.SchulabschlussSpecified)),
          GetEnumerationText("Schulabschluss", _intern.Schulabschluss.ToValue(_intern.SchulabschlussSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Schulabschluss")
        ),
        new MergeModel
        (
          $"{ModelId}.Berufsausbildung",
          "Berufsausbildung",
          "TaetigkSchlNeuAusbildung",
          typeof(BerufsausbildungSType),
          Constants.Groups.GroupIdSoz1,
          "Höchster Ausbildungsabschluss",
          GetEnumerationText("Berufsausbildung", _extern.Berufsausbildung.ToValue(_extern.BerufsausbildungSpecified)),
          GetEnumerationText("Berufsausbildung", _intern.Berufsausbildung.ToValue(_intern.BerufsausbildungSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Berufsausbildung")
        ),
        new MergeModel
        (
          $"{ModelId}.Arbeitnehmerueberlassung",
          "Arbeitnehmerueberlassung",
          "TaetigkSchlNeuUeberlassung",
          typeof(ArbeitnehmerueberlassungSType),
          Constants.Groups.GroupIdSoz1,
          "Arbeitnehmerüberlassung",
          GetEnumerationText("Arbeitnehmerueberlassung", _extern.Arbeitnehmerueberlassung.ToValue(_extern.ArbeitnehmerueberlassungSpecified)),
          GetEnumerationText("Arbeitnehmerueberlassung", _intern.Arbeitnehmerueberlassung.ToValue(_intern.ArbeitnehmerueberlassungSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Arbeitnehmerueberlassung")
        ),
        new MergeModel
        (
          $"{ModelId}.Vertragsform",
          "Vertragsform",
          "TaetigkSchlNeuVertrag",
          typeof(VertragsformSType),
          Constants.Groups.GroupIdSoz1,
          "Vertragsform",
          GetEnumerationText("Vertragsform", _extern.Vertragsform.ToValue(_extern.VertragsformSpecified)),
          GetEnumerationText("Vertragsform", _intern.Vertragsform.ToValue(_intern.VertragsformSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Vertragsform")
        )
      }.AsEnumerable() as T;
    }
  }
}
