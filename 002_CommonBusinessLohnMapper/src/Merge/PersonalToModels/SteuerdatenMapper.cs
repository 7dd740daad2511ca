/*
 * Turns the Steuerdaten section of an employee payroll account into a flat list of merge entries,
 * each pairing the extern value of a field with the intern value of the same field. The
 * constructor stores both source records and replaces a missing one with an empty instance, so
 * both are always present. MapLazy then builds twelve MergeModel entries from them in a fixed
 * order, and each entry also carries the XSD simple type the provider finds for its element name.
 * This section has no nested child sections, so Map simply returns that same list.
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
  /// T must be a reference type that the built List&lt;MergeModel&gt; can be cast to, such as
  /// IEnumerable&lt;MergeModel&gt;; for any other T the as-cast at the end of MapLazy yields null.
  /// </summary>
  internal class SteuerdatenMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
  {
    /// <summary>
    /// Never null after construction, because the constructor substitutes a fresh instance, and
    /// neither field is reassigned afterwards.
    /// </summary>
    private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten _extern;
    private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten _intern;

    /// <summary>
    /// modelId becomes the prefix of every entry key, and the provider is handed to the base class;
    /// both are read below through the inherited ModelId and PersonalXsdDataProvider.
    /// </summary>
    internal SteuerdatenMapper
    (
      string modelId,
      PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenExtern,
      PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenIntern,
      IPersonalXsdDataProvider personalXsdDataProvider
    ) : base(modelId, personalXsdDataProvider)
    {
      _extern = steuerdatenExtern;
      _intern = steuerdatenIntern;

      // With an empty instance in place of null, MapLazy can read every property without a null
      // check; that side's values then come out as whatever a new instance holds.
      if(_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten(); }
      if(_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten(); }
    }

    /// <summary>
    /// Fixed section name this mapper supplies to the base class through the override.
    /// </summary>
    protected override string PersonalPropertyName => "Steuerdaten";

    public override T Map()
    {
      // With no child sections, the eager path and the lazy path produce the same list.
      return MapLazy();
    }

    /// <summary>
    /// Builds a new list on each call, so every call repeats all the simple-type lookups and
    /// enumeration conversions. Eleven entries go to GroupIdSteuer1, and only
    /// BeschraenkteEinkommenssteuer goes to GroupIdSteuer2. Lohnsteuerfaktor and Kinderfreibetrag
    /// are passed directly, without a Specified flag, unlike the other decimal fields.
    /// </summary>
    public override T MapLazy()
    {
      // Each entry gets the key ModelId, a dot and the field name (ModelId "A1" gives
      // "A1.Lohnsteuerklasse"). The remaining arguments come in this order: a second name string,
      // the value type, a group constant, a text, the extern value, the intern value, and the
      // simple type looked up by the same element name. Enumerated fields pass through
      // GetEnumerationText, keyed by that element name. Optional fields hand their Specified flag
      // to ToValue or ToObject together with the value. String fields are passed unchanged.
      return new List<MergeModel>()
      {
        new MergeModel
        (
          $"{ModelId}.SteuerID",
          "SteuerID",
          "STIDNR",
          typeof(string),
          Constants.Groups.GroupIdSteuer1,
          "Identifikationsnummer",
          _extern.SteuerID,
          _intern.SteuerID,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("SteuerID")
        ),
        new MergeModel
        (
          $"{ModelId}.Lohnsteuerklasse",
          "Lohnsteuerklasse",
          "Steuerklasse",
          typeof(LohnsteuerklasseSType),
          Constants.Groups.GroupIdSteuer1,
          "Steuerklasse",
          GetEnumerationText("Lohnsteuerklasse", _extern.Lohnsteuerklasse.ToValue(_extern.LohnsteuerklasseSpecified)),
          GetEnumerationText("Lohnsteuerklasse", _intern.Lohnsteuerklasse.ToValue(_intern.LohnsteuerklasseSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Lohnsteuerklasse")
        ),
        new MergeModel
        (
          $"{ModelId}.Lohnsteuerfaktor",
          "Lohnsteuerfaktor",
          "Faktor",
          typeof(decimal),
          Constants.Groups.GroupIdSteuer1,
          "Lohnsteuerfaktor",
          _extern.Lohnsteuerfaktor,
          _intern.Lohnsteuerfaktor,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Lohnsteuerfaktor")
        ),
        new MergeModel
        (
          $"{ModelId}.Kinderfreibetrag",
          "Kinderfreibetrag",
          "AnzKiFreibetr",
          typeof(decimal),
          Constants.Groups.GroupIdSteuer1,
          "Kinderfreibetrag",
          _extern.Kinderfreibetrag,
          _intern.Kinderfreibetrag,
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Kinderfreibetrag")
        ),
        new MergeModel
        (
          $"{ModelId}.AnKonfession",
          "AnKonfession",
          "KonfessionKuerzel",
          typeof(KonfessionSType),
          Constants.Groups.GroupIdSteuer1,
          "Konfession Arbeitnehmer",
          GetEnumerationText("AnKonfession", _extern.AnKonfession.ToValue(_extern.AnKonfessionSpecified)),
          GetEnumerationText("AnKonfession", _intern.AnKonfession.ToValue(_intern.AnKonfessionSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("AnKonfession")
        ),
        new MergeModel
        (
          $"{ModelId}.EgKonfession",
          "EgKonfession",
          "KonfessionEGKuerzel",
          typeof(KonfessionSType),
          Constants.Groups.GroupIdSteuer1,
          "Konfession Ehegatte",
          GetEnumerationText("EgKonfession", _extern.EgKonfession.ToValue(_extern.EgKonfessionSpecified)),
          GetEnumerationText("EgKonfession", _intern.EgKonfession.ToValue(_intern.EgKonfessionSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("EgKonfession")
        ),
        new MergeModel
        (
          $"{ModelId}.SteuerfreibetragMonat",
          "SteuerfreibetragMonat",
          "StFreibetrMon",
          typeof(decimal),
          Constants.Groups.GroupIdSteuer1,
          "Monatsfreibetrag",
          _extern.SteuerfreibetragMonat.ToObject(_extern.SteuerfreibetragMonatSpecified),
          _intern.SteuerfreibetragMonat.ToObject(_intern.SteuerfreibetragMonatSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("SteuerfreibetragMonat")
        ),
        new MergeModel
        (
          $"{ModelId}.SteuerfreibetragJahr",
          "SteuerfreibetragJahr",
          "StFreibetrJhr",
          typeof(decimal),
          Constants.Groups.GroupIdSteuer1,
          "Jahresfreibetrag",
          _extern.SteuerfreibetragJahr.ToObject(_extern.SteuerfreibetragJahrSpecified),
          _intern.SteuerfreibetragJahr.ToObject(_intern.SteuerfreibetragJahrSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("SteuerfreibetragJahr")
        ),
        new MergeModel
        (
          $"{ModelId}.isHinzurechnungsbetrag",
          "isHinzurechnungsbetrag",
          "isHinzurechnungsbetrag",
          typeof(bool),
          Constants.Groups.GroupIdSteuer1,
          "Hinzurechnungsbetrag",
          _extern.isHinzurechnungsbetrag.ToObject(_extern.isHinzurechnungsbetragSpecified),
          _intern.isHinzurechnungsbetrag.ToObject(_intern.isHinzurechnungsbetragSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("isHinzurechnungsbetrag")
        ),
        new MergeModel
        (
          $"{ModelId}.BesondereBesteuerung",
          "BesondereBesteuerung",
          "BesondereLSt",
          typeof(BesondereBesteuerungSType),
          Constants.Groups.GroupIdSteuer1,
          "besondere LSt.-Tabelle",
          GetEnumerationText("BesondereBesteuerung", _extern.BesondereBesteuerung.ToValue(_extern.BesondereBesteuerungSpecified)),
          GetEnumerationText("BesondereBesteuerung", _intern.BesondereBesteuerung.ToValue(_intern.BesondereBesteuerungSpecified)),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("BesondereBesteuerung")
        ),
        new MergeModel
        (
          $"{ModelId}.BeschraenkteEinkommenssteuer",
          "BeschraenkteEinkommenssteuer",
          "BeschrStPflicht",
          typeof(bool),
          Constants.Groups.GroupIdSteuer2,
          "Beschränkte Einkommensteuerpflicht",
          _extern.BeschraenkteEinkommenssteuer.ToObject(_extern.BeschraenkteEinkommenssteuerSpecified),
          _intern.BeschraenkteEinkommenssteuer.ToObject(_intern.BeschraenkteEinkommenssteuerSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("BeschraenkteEinkommenssteuer")
        ),
        new MergeModel
        (
          $"{ModelId}.AbwaelzungPauschalsteuerMinijob",
          "AbwaelzungPauschalsteuerMinijob",
          "PauschLStANGeringf",
          typeof(bool),
          Constants.Groups.GroupIdSteuer1,
          "Pauschalsteuer trägt AN",
          _extern.AbwaelzungPauschalsteuerMinijob.ToObject(_extern.AbwaelzungPauschalsteuerMinijobSpecified),
          _intern.AbwaelzungPauschalsteuerMinijob.ToObject(_intern.AbwaelzungPauschalsteuerMinijobSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("AbwaelzungPauschalsteuerMinijob")
        )
      }.AsEnumerable() as T;
    }
  }
}
