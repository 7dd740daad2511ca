/*
 * Maps the Urlaub section of an employee payroll account into two merge entries, Urlaubsanspruch
 * and Sonderurlaub, each pairing extern and intern values in group GroupIdPers2. The constructor
 * replaces null source records with empty ones, and Map returns the same list as MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
  internal class UrlaubMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
  {
    private PersonalKundeMandantArbeitnehmerLohnkontoUrlaub _extern;
    private PersonalKundeMandantArbeitnehmerLohnkontoUrlaub _intern;

    internal UrlaubMapper
    (
      string modelId,
      PersonalKundeMandantArbeitnehmerLohnkontoUrlaub urlaubExtern,
      PersonalKundeMandantArbeitnehmerLohnkontoUrlaub urlaubIntern,
      IPersonalXsdDataProvider personalXsdDataProvider
    ) : base (modelId, personalXsdDataProvider)
    {
      _extern = urlaubExtern;
      _intern = urlaubIntern;

      // Replacing null records lets MapLazy read both properties and their Specified flags without
      // null checks.
      if(_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub(); }
      if(_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub(); }
    }

    protected override string PersonalPropertyName => "Urlaub";

    public override T Map()
    {
      return MapLazy();
    }

    public override T MapLazy()
    {
      // Both values are decimals passed with their Specified flag to ToObject. Keys are ModelId
      // plus the field name, so ModelId "A1" gives "A1.Sonderurlaub". Each call builds a new list.
      return new List<MergeModel>()
      {
        new MergeModel
        (
          $"{ModelId}.Urlaubsanspruch",
          "Urlaubsanspruch",
          "UrlAnsprJahr",
          typeof(decimal),
          Constants.Groups.GroupIdPers2,
          "Urlaubsanspruch",
          _extern.Urlaubsanspruch.ToObject(_extern.UrlaubsanspruchSpecified),
          _intern.Urlaubsanspruch.ToObject(_intern.UrlaubsanspruchSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Urlaubsanspruch")
        ),
        new MergeModel
        (
          $"{ModelId}.Sonderurlaub",
          "Sonderurlaub",
          "Sonderturlaub",
          typeof(decimal),
          Constants.Groups.GroupIdPers2,
          "Sonderurlaub",
          _extern.Sonderurlaub.ToObject(_extern.SonderurlaubSpecified),
          _intern.Sonderurlaub.ToObject(_intern.SonderurlaubSpecified),
          PersonalXsdDataProvider.FindSimpleTypeByElementName("Sonderurlaub")
        )
      }.AsEnumerable() as T;
    }
  }
}
