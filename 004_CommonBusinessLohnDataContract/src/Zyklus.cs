/*
 * Defines the Zyklus enum, which protobuf-net serializes by its integer values.
 */
namespace Common.Business.Lohn.Data.Contract {
    using ProtoBuf;

    [ProtoContract]
    public enum Zyklus {
        /// <summary>
        /// No member is zero, so default(Zyklus) matches none of them.
        /// </summary>
        Monatlich        = 1
       ,Vierteljaehrlich   = 3
       ,Halbjaehrlich      = 6
       ,Jaehrlich      = 12
    }
}
