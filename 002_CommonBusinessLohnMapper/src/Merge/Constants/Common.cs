/*
 * Composite format strings for joining two values into dotted names and bracketed identifiers.
 */
namespace Common.Business.Lohn.Mapper.Merge.Constants
{
    public static class Common
    {
        public const string NameFormat = "{0}.{1}";
        internal const string IdFieldFormat = "{0}[{1}]";
        internal const string IdFormat = "{0}.{1}";
    }
}
