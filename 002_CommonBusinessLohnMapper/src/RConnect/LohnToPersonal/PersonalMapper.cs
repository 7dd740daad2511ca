/*
 * Root of the personal export. MapLazy yields an empty Personal, and Map attaches the customer
 * built by a KundeMapper, which in turn maps the client from the same inputs.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class PersonalMapper<T> : LohnToPersonalMapper<T> where T : Personal
    {
        private KundeMapper<PersonalKunde> _kundeMapper;

        internal PersonalMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _kundeMapper = new KundeMapper<PersonalKunde>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        public override T Map()
        {
            var personal = (Personal)MapLazy();

            // Only Map fills Kunde; MapLazy returns a bare root.
            personal.Kunde = _kundeMapper.Map();
            return (T) personal;
        }

        public override T MapLazy()
        {
            return (T) new Personal();
        }
    }
}
