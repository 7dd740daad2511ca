/*
 * Produces the customer level of the personal export. Its only content is a one-element client
 * array built by a MandantMapper created from the same four inputs.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class KundeMapper<T> : LohnToPersonalMapper<T> where T : PersonalKunde
    {
        private MandantMapper<PersonalKundeMandant> _mandantMapper;

        internal KundeMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _mandantMapper = new MandantMapper<PersonalKundeMandant>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        public override T Map()
        {
            // MapLazy returns an empty customer, and only Map fills Mandant. A caller that needs
            // just the bare node can therefore skip mapping the whole client subtree.
            var kunde = (PersonalKunde)MapLazy();

            kunde.Mandant = _mandantMapper.MapToArray();
            
            return (T) kunde;
        }

        public override T MapLazy()
        {
            return (T) new PersonalKunde();
        }
    }
}
