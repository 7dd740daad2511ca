/*
 * One composite format string that joins two values with a hash sign.
 */
namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal.Constants
{
    static class Common
    {
        internal const string FieldFormat = "{0}#{1}";
    }
}
