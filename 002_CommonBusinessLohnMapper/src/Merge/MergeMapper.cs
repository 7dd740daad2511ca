/*
 * Base for merge mappers that each build merge models for one part of personnel data by comparing
 * an external and an internal value. The constructor builds a dotted model path from the caller's
 * path and the subclass's property name. Subclasses read that path through ModelId when forming
 * model IDs, and pass it on to nested mappers so the path grows one level per mapper. The helpers
 * turn raw enumeration values into display text and back, looking up the XSD simple type through
 * the provider held by the Mapper base.
 */
extern alias UseAT;
extern alias UseCH;
extern alias UseDE;
extern alias UseLU;
extern alias UseOA;
extern alias UseOENB;
extern alias UseSofolohnLU;
using System;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge
{
    internal abstract class MergeMapper<T> : Mapper<T>
    {
        private string _modelId;

        /// <summary>
        /// The constructor below reads this, so an override runs before the subclass constructor
        /// body and must not rely on subclass fields. The overrides in this code return fixed
        /// strings.
        /// </summary>
        protected abstract string PersonalPropertyName
        {
            get;
        }

        #region Constructor

        internal MergeMapper(string modelId, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(personalXsdDataProvider)
        {
            // Example: modelId "Personal" with PersonalPropertyName "Arbeitnehmer" gives
            // "Personal.Arbeitnehmer". A null, empty or whitespace modelId gives just
            // "Arbeitnehmer".
            if (!String.IsNullOrWhiteSpace(modelId))
            {
                _modelId = String.Format("{0}.{1}", modelId, PersonalPropertyName);
            }
            else
            {
                _modelId = PersonalPropertyName;
            }
        }

        #endregion Constructor

        #region Properties

        protected string ModelId
        {
            get { return _modelId; }
        }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Maps an enumeration value to its text through the simple type registered for
        /// elementName. A blank value, or an element without a simple type, yields null instead of
        /// an error, while a blank elementName throws.
        /// </summary>
        protected string GetEnumerationText(string elementName, string value)
        {
            if (String.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }
            if (String.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            XsdSimpleType simpleType = PersonalXsdDataProvider.FindSimpleTypeByElementName(elementName);
            if (simpleType == null)
            {
                return null;
            }

            return simpleType.GetEnumerationText(value);
        }

        /// <summary>
        /// Accepts any object and uses its ToString form, so a stored model value can be passed
        /// directly; null yields null.
        /// </summary>
        protected string GetEnumerationValue(string elementName, object text)
        {
            if (String.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }
            if (text == null)
            {
                return null;
            }

            return GetEnumerationValue(elementName, text.ToString());
        }

        /// <summary>
        /// Unlike the private string overload, this one throws when simpleType is null instead of
        /// returning null.
        /// </summary>
        protected string GetEnumerationValue(XsdSimpleType simpleType, object text)
        {
            if (simpleType == null)
            {
                throw new ArgumentNullException("simpleType");
            }
            if (text == null)
            {
                return null;
            }

            return GetEnumerationValue(simpleType, text.ToString());
        }

        private string GetEnumerationValue(string elementName, string text)
        {
            if (String.IsNullOrWhiteSpace(elementName))
            {
                throw new ArgumentNullException("elementName");
            }
            if (String.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            XsdSimpleType simpleType = PersonalXsdDataProvider.FindSimpleTypeByElementName(elementName);
            if (simpleType == null)
            {
                return null;
            }

            return GetEnumerationValue(simpleType, text);
        }

        /// <summary>
        /// Last step of every value lookup chain; a null type or blank text returns null.
        /// </summary>
        private string GetEnumerationValue(XsdSimpleType simpleType, string text)
        {
            if (simpleType == null)
            {
                return null;
            }
            if (String.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            return simpleType.GetEnumerationValue(text);
        }

        #endregion Methoden
    }
}
