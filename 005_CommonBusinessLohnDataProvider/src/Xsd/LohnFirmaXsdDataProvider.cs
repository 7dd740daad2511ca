/*
 * Resolves schema types across two loaded XSD documents. A type name whose prefix is lohnbase, in
 * any letter case, is looked up in a separately loaded lohnbase provider, and every other name is
 * looked up in this provider's own document. Simple types named like LaenderkennzeichenSType get a
 * dedicated restriction object.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using System;

namespace Common.Business.Lohn.Data.Provider.Xsd
{
	internal class LohnFirmaXsdDataProvider : XsdDataProvider, ILohnFirmaXsdDataProvider
	{
		private LohnbaseXsdDataProvider _lohnbase;

		/// <summary>
		/// The base constructor runs first, so the first document is already loaded when a blank or
		/// whitespace-only lohnbase URI raises ArgumentNullException.
		/// </summary>
		internal LohnFirmaXsdDataProvider(string personalXsdUri, string lohnbaseXsdUri) : base(personalXsdUri)
		{
			if (string.IsNullOrWhiteSpace(lohnbaseXsdUri))
				throw new ArgumentNullException("lohnbaseXsdUri");

			_lohnbase = DataProviderFactory.CreateLohnbaseXsdDataProviderImplementation(lohnbaseXsdUri);
		}

		internal override XsdComplexType FindComplexType(XsdObject parent, string complexTypeName)
		{
			string prefix;
			var typeName = GetNameFromTypeName(complexTypeName, out prefix);
			// For "lohnbase:Adresse" the prefix matches and only "Adresse" is searched in the
			// lohnbase document; "xs:Adresse" or a bare "Adresse" falls through to the base lookup
			// in this document.
			if (!string.IsNullOrWhiteSpace(typeName) && !string.IsNullOrWhiteSpace(prefix) && prefix.Equals(LohnbaseXsdDataProvider.Prefix, StringComparison.OrdinalIgnoreCase))
				return _lohnbase.FindComplexType(parent, typeName);

			return base.FindComplexType(parent, complexTypeName);
		}

		internal override XsdSimpleType FindSimpleType(XsdObject parent, string simpleTypeName)
		{
			string prefix;
			var typeName = GetNameFromTypeName(simpleTypeName, out prefix);
			if (!string.IsNullOrWhiteSpace(typeName) && !string.IsNullOrWhiteSpace(prefix) && prefix.Equals(LohnbaseXsdDataProvider.Prefix, StringComparison.OrdinalIgnoreCase))
				return _lohnbase.FindSimpleType(parent, typeName);

			return base.FindSimpleType(parent, simpleTypeName);
		}

		protected override XsdSimpleTypeRestriction CreateSimpleTypeRestriction(XsdSimpleType parent)
		{
			if (parent == null)
				return null;

			// This is an ordinal, case-sensitive match against the CLR type name.
			if (!string.IsNullOrEmpty(parent.Name) && parent.Name.Equals(typeof(LaenderkennzeichenSType).Name))
				return new LaenderkennzeichenXsdSimpleTypeRestriction(parent);

			return base.CreateSimpleTypeRestriction(parent);
		}
	}
}
