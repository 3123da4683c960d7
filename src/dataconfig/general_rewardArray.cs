/*
 * Protobuf-net message that carries a list of general_reward entries as field 1 and keeps unknown
 * fields in an extension store.
 */
#pragma warning disable CS1591, CS0612

namespace dataconfig
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"general_rewardArray")]
    public class general_rewardArray : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and has no setter, so deserialized items are added to this same
        /// instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<general_reward> _items = new global::System.Collections.Generic.List<general_reward>();
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<general_reward> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Creates the extension store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
