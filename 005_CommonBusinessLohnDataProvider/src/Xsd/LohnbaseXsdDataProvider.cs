/*
 * Loads a single XSD and defines the lohnbase prefix that the other providers compare against to
 * route lookups here. Its own lookups keep the base behaviour, so a prefixed name inside this
 * document is stripped and searched locally.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Data.Provider.Xsd
{
	internal class LohnbaseXsdDataProvider : XsdDataProvider, ILohnbaseXsdDataProvider
	{
		internal const string Prefix = "lohnbase";

		internal LohnbaseXsdDataProvider(string uri) : base(uri)
		{
		}

		protected override XsdSimpleTypeRestriction CreateSimpleTypeRestriction(XsdSimpleType parent)
		{
			if (parent == null)
				return null;

			if (!string.IsNullOrEmpty(parent.Name) && parent.Name.Equals(typeof(LaenderkennzeichenSType).Name))
				return new LaenderkennzeichenXsdSimpleTypeRestriction(parent);

			return base.CreateSimpleTypeRestriction(parent);
		}
	}
}
