namespace dataconfig
{
    using System;
    using ProtoBuf;

    /// <summary>
    /// A reward row; its fields are kept by the extension object, as nothing here reads one.
    /// </summary>
    [Serializable, ProtoContract(Name="general_reward")]
    public class general_reward : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
