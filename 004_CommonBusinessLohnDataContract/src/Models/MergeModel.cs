using System;

namespace Common.Business.Lohn.Data.Contract.Models
{
    /// <summary>
    /// Eine Zeile des Abgleichs eines Feldes zwischen zwei Personal-Daten:
    /// Wert von außen (Portal), Wert aus dem Lohn und der zu übernehmende Wert.
    /// </summary>
    public class MergeModel
    {
        /// <summary>
        /// Erstellt eine Zeile für ein einfaches Lohnfeld (ohne Position).
        /// </summary>
        public MergeModel(string id, string name, string importName, Type type, int groupId, string label, object valueExtern, object valueIntern, XsdSimpleType simpleType = null)
            : this(id, name, importName, -1, type, groupId, label, valueExtern, valueIntern, simpleType)
        {
        }

        /// <summary>
        /// Erstellt eine Zeile für ein Lohnfeld an einer Position (1, 2, …).
        /// </summary>
        public MergeModel(string id, string name, string importName, int importPosition, Type type, int groupId, string label, object valueExtern, object valueIntern, XsdSimpleType simpleType = null)
        {
            Id = id;
            Name = name;
            ImportName = importName;
            ImportPosition = importPosition;
            Type = type;
            GroupId = groupId;
            Label = label;
            ValueExtern = valueExtern;
            ValueIntern = valueIntern;
            ValueUse = valueExtern;
            SimpleType = simpleType;
            GroupOrder = -1;
            Order = -1;
            IsMergeable = true;
        }

        /// <summary>
        /// Schlüssel "{ModelId}.{Eigenschaft}".
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Name der Eigenschaft.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Name des Lohnfeldes; null, wenn die Zeile nicht importiert wird.
        /// </summary>
        public string ImportName { get; }

        /// <summary>
        /// Position des Lohnfeldes (1, 2, …); -1 ohne Position.
        /// </summary>
        public int ImportPosition { get; }

        /// <summary>
        /// Gruppen-Id des Lohnfeldes (z. B. Id des Kindes).
        /// </summary>
        public string ImportGroupId { get; set; }

        /// <summary>
        /// Typ des Wertes.
        /// </summary>
        public Type Type { get; }

        public int GroupId { get; }

        public string GroupLabel { get; set; }

        public int GroupOrder { get; set; }

        public int Order { get; set; }

        public string Label { get; }

        public object ValueExtern { get; }

        public object ValueIntern { get; set; }

        /// <summary>
        /// Der zu übernehmende Wert; zu Beginn der Wert von außen.
        /// </summary>
        public object ValueUse { get; set; }

        public XsdSimpleType SimpleType { get; }

        public bool IsValueUseReadOnly { get; set; }

        public bool IsNotAccept { get; set; }

        public bool IsNotAcceptReadOnly { get; set; }

        public bool IsMergeable { get; set; }
    }
}
