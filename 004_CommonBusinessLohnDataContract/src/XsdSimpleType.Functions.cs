/*
 * Reads facet limits of a simple type by walking its restriction chain. GetRestrictions collects
 * the type's own restriction and then, via FillRestrictions, each BaseType's restriction in turn,
 * most derived first. Every Get* facet method searches that list for one facet, preferring the
 * first facet marked Fixed and otherwise taking the first with a non-blank value, then parses it
 * as an int. Missing restrictions, missing facets and values that do not parse as int all yield 0,
 * so a caller cannot tell an explicit 0 from an absent facet. GetPatternLists keeps patterns
 * grouped per restriction level instead of choosing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Data.Contract
{
    public partial class XsdSimpleType
    {
        /// <summary>
        /// Example: the type's own restriction has fractionDigits 2 and its base type's restriction
        /// has fractionDigits 4 marked fixed. The first query finds the fixed 4 and returns 4.
        /// Without the fixed flag, the fallback returns 2.
        /// </summary>
        public int GetFractionDigits()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            // A fixed facet wins across the whole chain, so a fixed value on a base type beats a
            // non-fixed one on the derived type.
            XsdFacet restriction = restrictions
                .Select(p => p.FractionDigits)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            // The fallback takes the nearest level with a non-blank value, since the list runs
            // from the type itself towards its bases.
            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.FractionDigits)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            // A value such as "2.0", or one beyond int range, fails TryParse and gives 0, the same
            // result as having no facet.
            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Applies the same fixed-then-nearest search as GetFractionDigits to the Length facet; 0
        /// doubles as "no length facet".
        /// </summary>
        public int GetLength()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.Length)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.Length)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// The bound is parsed as an int only, so a decimal bound such as "100.5" yields 0,
        /// indistinguishable from having no bound.
        /// </summary>
        public int GetMaxExclusive()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MaxExclusive)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MaxExclusive)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Applies the same search to MaxInclusive; a chain whose only value is a non-fixed "999"
        /// on a base type returns 999.
        /// </summary>
        public int GetMaxInclusive()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MaxInclusive)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MaxInclusive)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Example: derived maxLength 10 and base maxLength 20 not fixed gives 10; if the base's 20
        /// is fixed, the result is 20.
        /// </summary>
        public int GetMaxLength()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MaxLength)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MaxLength)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Same fixed-then-nearest search on MinExclusive, with the same int-only parsing as
        /// GetMaxExclusive.
        /// </summary>
        public int GetMinExclusive()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MinExclusive)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MinExclusive)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// A returned 0 may be a real lower bound of 0 or the absence of one; to tell them apart,
        /// inspect the facets through GetRestrictions.
        /// </summary>
        public int GetMinInclusive()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MinInclusive)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MinInclusive)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Same search on MinLength; a result of 0 is returned both for minLength 0 and for no
        /// minLength facet.
        /// </summary>
        public int GetMinLength()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.MinLength)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.MinLength)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Returns one inner list per restriction level that has non-blank patterns, ordered from
        /// the type itself to its bases. This keeps XSD semantics, where patterns of one
        /// restriction are alternatives and each derivation step must also be satisfied.
        /// </summary>
        public IEnumerable<IEnumerable<string>> GetPatternLists()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return null;

            if (restrictions.Count() == 0)
                return null;

            // Levels whose Patterns is null or empty are dropped here. The query is deferred and
            // is evaluated again by each Count and by the foreach.
            IEnumerable<IEnumerable<XsdFacet>> patternsList = restrictions
                .Select(p => p.Patterns)
                .Where(p => p != null && p.Count() > 0);

            if (patternsList == null)
                return null;

            if (patternsList.Count() == 0)
                return null;

            // Null is returned when no level has patterns, but an empty list when patterns exist
            // yet all their values are blank.
            List<IEnumerable<string>> result = new List<IEnumerable<string>>();

            foreach (IEnumerable<XsdFacet> patterns in patternsList)
            {
                if (patterns.Count() > 0)
                {
                    // Each inner list is a deferred query, so every enumeration re-reads the
                    // facets' values.
                    IEnumerable<string> list = patterns
                        .Select(p => p.Value)
                        .Where(p => !string.IsNullOrWhiteSpace(p));

                    if (list != null && list.Count() > 0)
                        result.Add(list);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when the type has no Restriction. Otherwise it returns a list holding at
        /// least the type's own restriction, followed by each base type's restriction.
        /// </summary>
        public IEnumerable<XsdSimpleTypeRestriction> GetRestrictions()
        {
            if (Restriction == null)
                return null;

            List<XsdSimpleTypeRestriction> result = new List<XsdSimpleTypeRestriction>();

            FillRestrictions(result, this);

            return result;
        }

        /// <summary>
        /// Same fixed-then-nearest search on TotalDigits; a fixed totalDigits on any base level
        /// overrides a nearer non-fixed one.
        /// </summary>
        public int GetTotalDigits()
        {
            IEnumerable<XsdSimpleTypeRestriction> restrictions = GetRestrictions();

            if (restrictions == null)
                return 0;

            if (restrictions.Count() == 0)
                return 0;

            XsdFacet restriction = restrictions
                .Select(p => p.TotalDigits)
                .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value) && p.Fixed)
                .FirstOrDefault();

            if (restriction == null)
                restriction = restrictions
                    .Select(p => p.TotalDigits)
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Value))
                    .FirstOrDefault();

            if (restriction != null && int.TryParse(restriction.Value, out int result))
                return result;

            return 0;
        }

        /// <summary>
        /// Recursion stops at the first type without a Restriction, or at a restriction with no
        /// BaseType object, which ends the chain.
        /// </summary>
        private void FillRestrictions(List<XsdSimpleTypeRestriction> restrictions, XsdSimpleType simpleType)
        {
            if (restrictions == null)
                return;

            if (simpleType == null)
                return;

            if (simpleType.Restriction == null)
                return;

            // Adding before recursing puts the most derived restriction first, and the facet
            // getters' nearest-value fallback relies on that order.
            restrictions.Add(simpleType.Restriction);

            this.FillRestrictions(restrictions, simpleType.Restriction.BaseType);
        }
    }
}
