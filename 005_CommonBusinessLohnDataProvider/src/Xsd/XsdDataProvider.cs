/*
 * Loads one XSD and maps named declarations from it on demand into a tree of XsdElement,
 * XsdComplexType, XsdSimpleType, restriction, facet and annotation objects. Public lookups start
 * with a null parent, the internal Find methods locate a declaration by name, and the MapTo
 * methods walk its children, each new object receiving its creator as parent. References in type
 * and base attributes go back through the virtual Find methods, so subclasses can route prefixed
 * names to another provider. CreateSimpleTypeRestriction is the hook for specialised restriction
 * objects.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Common.Business.Lohn.Data.Provider.Xsd
{
	internal class XsdDataProvider : IXsdDataProvider
	{
		private const string Delimiter = ":";
		private const string XsNamespace = "http://www.w3.org/2001/XMLSchema";

		/// <summary>
		/// Attribute names carry no namespace, while the element and facet names below are bound to
		/// the XML Schema namespace, so the schema must use that namespace whatever prefix it
		/// declares.
		/// </summary>
		private static readonly XName XNameAttributeBase = XName.Get("base");
		private static readonly XName XNameAttributeFixed = XName.Get("fixed");
		private static readonly XName XNameAttributeLang = XName.Get("lang");
		private static readonly XName XNameAttributeName = XName.Get("name");
		private static readonly XName XNameAttributeSource = XName.Get("source");
		private static readonly XName XNameAttributeType = XName.Get("type");
		private static readonly XName XNameAttributeValue = XName.Get("value");
		private static readonly XName XNameElementAnnotation = XName.Get("annotation", XsNamespace);
		private static readonly XName XNameElementAppInfo = XName.Get("appinfo", XsNamespace);
		private static readonly XName XNameElementComplexType = XName.Get("complexType", XsNamespace);
		private static readonly XName XNameElementDocumentation = XName.Get("documentation", XsNamespace);
		private static readonly XName XNameElementElement = XName.Get("element", XsNamespace);
		private static readonly XName XNameElementRestriction = XName.Get("restriction", XsNamespace);
		private static readonly XName XNameElementSequence = XName.Get("sequence", XsNamespace);
		private static readonly XName XNameElementSimpleType = XName.Get("simpleType", XsNamespace);
		private static readonly XName XNameFacetEnumeration = XName.Get("enumeration", XsNamespace);
		private static readonly XName XNameFacetFractionDigits = XName.Get("fractionDigits", XsNamespace);
		private static readonly XName XNameFacetLength = XName.Get("length", XsNamespace);
		private static readonly XName XNameFacetMaxExclusive = XName.Get("maxExclusive", XsNamespace);
		private static readonly XName XNameFacetMaxInclusive = XName.Get("maxInclusive", XsNamespace);
		private static readonly XName XNameFacetMaxLength = XName.Get("maxLength", XsNamespace);
		private static readonly XName XNameFacetMinExclusive = XName.Get("minExclusive", XsNamespace);
		private static readonly XName XNameFacetMinInclusive = XName.Get("minInclusive", XsNamespace);
		private static readonly XName XNameFacetMinLength = XName.Get("minLength", XsNamespace);
		private static readonly XName XNameFacetPattern = XName.Get("pattern", XsNamespace);
		private static readonly XName XNameFacetTotalDigits = XName.Get("totalDigits", XsNamespace);
		private static readonly XName XNameFacetWhiteSpace = XName.Get("whiteSpace", XsNamespace);

		/// <summary>
		/// The whole document is held in memory for the provider's lifetime and is searched again
		/// on every lookup; nothing is cached.
		/// </summary>
		private XDocument _xsd;

		/// <summary>
		/// The XSD is loaded eagerly, so an unreadable or malformed document fails here rather than
		/// at the first lookup.
		/// </summary>
		internal XsdDataProvider(string uri)
		{
			if (string.IsNullOrWhiteSpace(uri))
				throw new ArgumentNullException("uri");

			_xsd = XDocument.Load(uri);
		}

		/// <summary>
		/// A null parent makes the mapped type the root of its own object tree.
		/// </summary>
		public XsdComplexType FindComplexTypeByName(string complexTypeName)
		{
			if (string.IsNullOrWhiteSpace(complexTypeName))
				return null;

			return FindComplexType(null, complexTypeName);
		}

		public XsdElement FindElementByName(string elementName)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				return null;

			return FindElement(null, elementName);
		}

		public XsdSimpleType FindSimpleTypeByElementName(string elementName)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				return null;

			return FindSimpleTypeByElementName(elementName, null);
		}

		/// <summary>
		/// The element is mapped in full first; the simple type is then requested under the
		/// element's own name, and simpleTypeName is tried only when that yields null and is not
		/// blank.
		/// </summary>
		public XsdSimpleType FindSimpleTypeByElementName(string elementName, string simpleTypeName)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				return null;

			var element = FindElementByName(elementName);
			if (element == null)
				return null;

			var simpleType = element.GetSimpleType(elementName);
			if (simpleType == null && !string.IsNullOrWhiteSpace(simpleTypeName))
				simpleType = element.GetSimpleType(simpleTypeName);

			return simpleType;
		}

		public XsdSimpleType FindSimpleTypeByName(string simpleTypeName)
		{
			if (string.IsNullOrWhiteSpace(simpleTypeName))
				return null;

			return FindSimpleType(null, simpleTypeName);
		}

		/// <summary>
		/// The prefix is discarded here because this document is searched by the bare name, while
		/// subclasses decide about prefixes before calling this.
		/// </summary>
		internal virtual XsdComplexType FindComplexType(XsdObject parent, string complexTypeName)
		{
			if (string.IsNullOrWhiteSpace(complexTypeName))
				return null;

			string prefix;
			var typeName = GetNameFromTypeName(complexTypeName, out prefix);

			XElement xElement = null;

			// When GetNameFromTypeName returns null, for example for "a:b:c", the raw string is
			// searched instead and normally finds nothing.
			if (!string.IsNullOrWhiteSpace(typeName))
				xElement = FindXElementByName(typeName, XNameElementComplexType);
			else
				xElement = FindXElementByName(complexTypeName, XNameElementComplexType);

			if (xElement == null)
				return null;

			if (xElement.Name == null)
				return null;

			if (!xElement.Name.Equals(XNameElementComplexType))
				return null;

			return MapToComplexType(parent, xElement);
		}

		/// <summary>
		/// Element names are searched as given, without prefix stripping, unlike the type lookups.
		/// </summary>
		internal virtual XsdElement FindElement(XsdObject parent, string elementName)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				return null;

			var xElement = FindXElementByName(elementName, XNameElementElement);
			if (xElement == null)
				return null;

			if (xElement.Name == null)
				return null;

			if (!xElement.Name.Equals(XNameElementElement))
				return null;

			return MapToElement(parent, xElement);
		}

		/// <summary>
		/// Built-in references such as "xs:string" become "string" and yield null unless the
		/// document itself declares a simple type with that name.
		/// </summary>
		internal virtual XsdSimpleType FindSimpleType(XsdObject parent, string simpleTypeName)
		{
			if (string.IsNullOrWhiteSpace(simpleTypeName))
				return null;

			string prefix;
			var typeName = GetNameFromTypeName(simpleTypeName, out prefix);

			XElement xElement = null;

			if (!string.IsNullOrWhiteSpace(typeName))
				xElement = FindXElementByName(typeName, XNameElementSimpleType);
			else
				xElement = FindXElementByName(simpleTypeName, XNameElementSimpleType);

			if (xElement == null)
				return null;

			if (xElement.Name == null)
				return null;

			if (!xElement.Name.Equals(XNameElementSimpleType))
				return null;

			return MapToSimpleType(parent, xElement);
		}

		/// <summary>
		/// MapToSimpleTypeRestriction calls this before filling any property, so an override must
		/// return a usable, non-null instance for a non-null parent.
		/// </summary>
		protected virtual XsdSimpleTypeRestriction CreateSimpleTypeRestriction(XsdSimpleType parent)
		{
			return new XsdSimpleTypeRestriction(parent);
		}

		/// <summary>
		/// Splits on ":" with empty parts removed and sets prefix only when exactly two parts
		/// remain; "Adresse" returns "Adresse" with a null prefix, and "lohnbase:Adresse" returns
		/// "Adresse" with prefix "lohnbase".
		/// </summary>
		protected string GetNameFromTypeName(string type, out string prefix)
		{
			prefix = null;
			if (string.IsNullOrWhiteSpace(type))
				return null;

			var parts = type.Split(new string[] { Delimiter }, StringSplitOptions.RemoveEmptyEntries);
			if (parts == null)
				return null;
			else if (parts.Length == 1)
			{
				// There is no prefix and the complex type has the following signature 'ComplexType'
				return type;
			}
			else if (parts.Length == 2)
			{
				// There is a prefix and the complex type has the following signature 'personalBase:ComplexType'
				prefix = parts[0];
				return parts[1];
			}

			// Three or more parts, such as "a:b:c", yield null with a null prefix, and callers
			// then treat the name as unprefixed.
			return null;
		}

		/// <summary>
		/// Searches every descendant of the given kind, nested local declarations included, not
		/// only top-level ones.
		/// </summary>
		private XElement FindXElementByName(string name, XName kind)
		{
			if (string.IsNullOrWhiteSpace(name))
				return null;

			// The name comparison ignores case and the query is deferred, so it is evaluated again
			// by each FirstOrDefault below.
			var xElements = _xsd.Descendants(kind).Where(p => p != null
												 && p.HasAttributes
												 && p.Attribute(XNameAttributeName) != null
												 && !string.IsNullOrWhiteSpace(p.Attribute(XNameAttributeName).Value)
												 && p.Attribute(XNameAttributeName).Value.Equals(name, StringComparison.OrdinalIgnoreCase));
			// An exact-case match wins; otherwise the first case-insensitive match in document
			// order is used, so "adresse" finds "Adresse" when no "adresse" exists.
			return xElements.FirstOrDefault(p => p.Attribute(XNameAttributeName).Value == name) ?? xElements.FirstOrDefault();
		}

		private XsdAnnotation MapToAnnotation(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var annotation = new XsdAnnotation(parent);

			// Only direct appinfo and documentation children are read, and each list stays null
			// when there are none.
			if (xElement.HasElements)
			{
				annotation.AppInfos = MapToAppInfos(annotation, xElement.Elements(XNameElementAppInfo));
				annotation.Documentations = MapToDocumentations(annotation, xElement.Elements(XNameElementDocumentation));
			}

			return annotation;
		}

		private XsdAppInfo MapToAppInfo(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var appInfo = new XsdAppInfo(parent);

			if (xElement.HasAttributes)
			{
				var sourceAttribute = xElement.Attribute(XNameAttributeSource);
				if (sourceAttribute != null && !string.IsNullOrWhiteSpace(sourceAttribute.Value))
					appInfo.Source = sourceAttribute.Value;
			}

			// XElement.Value joins all descendant text, so nested markup inside appinfo is
			// flattened to plain text.
			if (!string.IsNullOrWhiteSpace(xElement.Value))
				appInfo.Text = xElement.Value;

			return appInfo;
		}

		private IEnumerable<XsdAppInfo> MapToAppInfos(XsdObject parent, IEnumerable<XElement> xElements)
		{
			if (xElements == null)
				return null;

			// Empty input yields null, while input whose items are all filtered out yields an
			// empty list, and callers may see either.
			if (xElements.Count() == 0)
				return null;

			var appInfos = new List<XsdAppInfo>();
			foreach (var xElement in xElements)
			{
				var appInfo = MapToAppInfo(parent, xElement);
				// Appinfo entries without text are dropped even if they carry a source.
				if (appInfo == null || string.IsNullOrWhiteSpace(appInfo.Text))
					continue;

				appInfos.Add(appInfo);
			}

			return appInfos;
		}

		private XsdComplexType MapToComplexType(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var complexType = new XsdComplexType(parent);

			if (xElement.HasAttributes)
			{
				var nameAttribute = xElement.Attribute(XNameAttributeName);
				if (nameAttribute != null && !string.IsNullOrWhiteSpace(nameAttribute.Value))
					complexType.Name = nameAttribute.Value;
			}

			// Only the first direct annotation and sequence children are mapped; other content
			// models and attribute declarations are not read.
			if (xElement.HasElements)
			{
				complexType.Annotation = MapToAnnotation(complexType, xElement.Element(XNameElementAnnotation));
				complexType.Sequence = MapToSequence(complexType, xElement.Element(XNameElementSequence));
			}

			return complexType;
		}

		private XsdDocumentation MapToDocumentation(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var documentation = new XsdDocumentation(parent);

			if (xElement.HasAttributes)
			{
				// The lang attribute is looked up without a namespace.
				var langAttribute = xElement.Attribute(XNameAttributeLang);
				if (langAttribute != null && !string.IsNullOrWhiteSpace(langAttribute.Value))
					documentation.Language = langAttribute.Value;
			}

			if (!string.IsNullOrWhiteSpace(xElement.Value))
				documentation.Text = xElement.Value;

			return documentation;
		}

		private IEnumerable<XsdDocumentation> MapToDocumentations(XsdObject parent, IEnumerable<XElement> xElements)
		{
			if (xElements == null)
				return null;

			if (xElements.Count() == 0)
				return null;

			var documentations = new List<XsdDocumentation>();
			foreach (var xElement in xElements)
			{
				var documentation = MapToDocumentation(parent, xElement);
				if (documentation == null || string.IsNullOrWhiteSpace(documentation.Text))
					continue;

				documentations.Add(documentation);
			}

			return documentations;
		}

		private XsdElement MapToElement(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var element = new XsdElement(parent);

			if (xElement.HasAttributes)
			{
				var nameAttribute = xElement.Attribute(XNameAttributeName);
				if (nameAttribute != null && !string.IsNullOrWhiteSpace(nameAttribute.Value))
					element.Name = nameAttribute.Value;

				var typeAttribute = xElement.Attribute(XNameAttributeType);
				if (typeAttribute != null && !string.IsNullOrWhiteSpace(typeAttribute.Value))
					element.TypeName = typeAttribute.Value;
			}

			// Inline simpleType and complexType children are mapped first but are replaced below
			// whenever a type attribute is present.
			if (xElement.HasElements)
			{
				element.Annotation = MapToAnnotation(element, xElement.Element(XNameElementAnnotation));
				element.SimpleType = MapToSimpleType(element, xElement.Element(XNameElementSimpleType));
				element.ComplexType = MapToComplexType(element, xElement.Element(XNameElementComplexType));
			}

			if (!string.IsNullOrWhiteSpace(element.TypeName))
			{
				// This runs for complex type references too and then sets SimpleType to null,
				// because no simpleType declaration carries that name.
				element.SimpleType = FindSimpleType(element, element.TypeName);
				// Ein rekursiver Typ (der eines umgebenden Elements) wird nicht noch einmal gelesen, sondern wiederverwendet.
				string prefix;
				// Recursion guard: for a complexType "Knoten" whose sequence holds an element with
				// type="Knoten", the walk goes from the sequence up to that complexType, the names
				// match, and that instance is reused instead of being mapped again without end.
				var typeName = GetNameFromTypeName(element.TypeName, out prefix);
				var umgebend = parent;
				// The comparison uses the unprefixed name and is case-sensitive; a null typeName
				// walks to the root and finds nothing.
				while (umgebend != null && !(umgebend is XsdComplexType && typeName != null && typeName.Equals(((XsdComplexType)umgebend).Name)))
					umgebend = umgebend.Parent;
				// Reuse makes the tree cyclic, since the element points back to its ancestor, so
				// code that walks the result must expect that. A type used at sibling positions is
				// still mapped once per use.
				element.ComplexType = umgebend as XsdComplexType ?? FindComplexType(element, element.TypeName);
			}

			return element;
		}

		private IEnumerable<XsdElement> MapToElements(XsdObject parent, IEnumerable<XElement> xElements)
		{
			if (xElements == null)
				return null;

			if (xElements.Count() == 0)
				return null;

			var elements = new List<XsdElement>();
			foreach (var xElement in xElements)
			{
				var element = MapToElement(parent, xElement);
				// Elements without a name, such as those that only reference another element, are
				// left out of the sequence.
				if (element == null || string.IsNullOrWhiteSpace(element.Name))
					continue;

				elements.Add(element);
			}

			return elements;
		}

		private XsdFacet MapToFacet(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var facet = new XsdFacet(parent);

			if (xElement.HasAttributes)
			{
				var valueAttribute = xElement.Attribute(XNameAttributeValue);
				if (valueAttribute != null && !string.IsNullOrWhiteSpace(valueAttribute.Value))
					facet.Value = valueAttribute.Value;

				var fixedAttribute = xElement.Attribute(XNameAttributeFixed);
				bool b;
				// bool.TryParse accepts "true" or "false" in any case; other text such as "1"
				// leaves Fixed at its default.
				if (fixedAttribute != null && !string.IsNullOrWhiteSpace(fixedAttribute.Value) && bool.TryParse(fixedAttribute.Value, out b))
					facet.Fixed = b;
			}

			// A facet's annotation is read only when the facet has a value, because valueless
			// facets are discarded anyway.
			if (xElement.HasElements && !string.IsNullOrWhiteSpace(facet.Value))
				facet.Annotation = MapToAnnotation(facet, xElement.Element(XNameElementAnnotation));

			return facet;
		}

		private IEnumerable<XsdFacet> MapToFacets(XsdObject parent, IEnumerable<XElement> xElements)
		{
			if (xElements == null)
				return null;

			if (xElements.Count() == 0)
				return null;

			var facets = new List<XsdFacet>();
			foreach (var xElement in xElements)
			{
				var facet = MapToFacet(parent, xElement);
				// Facets without a value are dropped, so the returned list holds only usable
				// enumeration or pattern values.
				if (facet == null || string.IsNullOrWhiteSpace(facet.Value))
					continue;

				facets.Add(facet);
			}

			return facets;
		}

		private XsdSequence MapToSequence(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var sequence = new XsdSequence(parent);

			// Only direct element children are taken; nested choice or sequence groups are not
			// descended into.
			if (xElement.HasElements)
				sequence.Elements = MapToElements(sequence, xElement.Elements(XNameElementElement));

			return sequence;
		}

		private XsdSimpleType MapToSimpleType(XsdObject parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			var simpleType = new XsdSimpleType(parent);

			if (xElement.HasAttributes)
			{
				var nameAttribute = xElement.Attribute(XNameAttributeName);
				if (nameAttribute != null && !string.IsNullOrWhiteSpace(nameAttribute.Value))
					simpleType.Name = nameAttribute.Value;
			}

			if (xElement.HasElements)
			{
				simpleType.Annotation = MapToAnnotation(simpleType, xElement.Element(XNameElementAnnotation));
				// Only a restriction child is mapped; list and union derivations are not read.
				simpleType.Restriction = MapToSimpleTypeRestriction(simpleType, xElement.Element(XNameElementRestriction));
			}

			return simpleType;
		}

		private XsdSimpleTypeRestriction MapToSimpleTypeRestriction(XsdSimpleType parent, XElement xElement)
		{
			if (xElement == null)
				return null;

			// The hook runs first, so a subclass can supply a specialised restriction that is then
			// filled like the plain one.
			var simpleTypeRestriction = CreateSimpleTypeRestriction(parent);

			if (xElement.HasAttributes)
			{
				var baseAttribute = xElement.Attribute(XNameAttributeBase);
				if (baseAttribute != null && !string.IsNullOrWhiteSpace(baseAttribute.Value))
					simpleTypeRestriction.BaseTypeName = baseAttribute.Value;
			}

			if (xElement.HasElements)
			{
				// Enumerations and Patterns collect every matching facet, while each single-valued
				// facet takes only the first occurrence.
				simpleTypeRestriction.Enumerations = MapToFacets(simpleTypeRestriction, xElement.Elements(XNameFacetEnumeration));
				simpleTypeRestriction.FractionDigits = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetFractionDigits));
				simpleTypeRestriction.Length = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetLength));
				simpleTypeRestriction.MaxExclusive = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMaxExclusive));
				simpleTypeRestriction.MaxInclusive = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMaxInclusive));
				simpleTypeRestriction.MaxLength = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMaxLength));
				simpleTypeRestriction.MinExclusive = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMinExclusive));
				simpleTypeRestriction.MinInclusive = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMinInclusive));
				simpleTypeRestriction.MinLength = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetMinLength));
				simpleTypeRestriction.Patterns = MapToFacets(simpleTypeRestriction, xElement.Elements(XNameFacetPattern));
				simpleTypeRestriction.TotalDigits = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetTotalDigits));
				simpleTypeRestriction.WhiteSpace = MapToFacet(simpleTypeRestriction, xElement.Element(XNameFacetWhiteSpace));
			}

			// The base type is resolved through the virtual lookup, so a lohnbase-prefixed base is
			// read from the lohnbase document, and the chain of base types is mapped recursively.
			if (!string.IsNullOrWhiteSpace(simpleTypeRestriction.BaseTypeName))
				simpleTypeRestriction.BaseType = FindSimpleType(simpleTypeRestriction, simpleTypeRestriction.BaseTypeName);

			return simpleTypeRestriction;
		}
	}
}
