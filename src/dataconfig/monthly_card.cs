/*
 * Defines a protobuf-net message named monthly_card with three required int fields, tagged 1 to 3,
 * and keeps any unmapped wire fields in an extension object so they survive a round trip.
 */
namespace dataconfig
{
    using System;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="monthly_card")]
    public class monthly_card : IExtensible
    {
        private int _open_CUCC;
        private int _open_CMCC;
        private int _open_CTCC;
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// IsRequired makes the field always serialized, even when zero; TwosComplement writes a
        /// plain varint, so negatives take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="open_CUCC", DataFormat=DataFormat.TwosComplement)]
        public int open_CUCC
        {
            get
            {
                return this._open_CUCC;
            }
            set
            {
                this._open_CUCC = value;
            }
        }

        /// <summary>
        /// Tag 2, encoded like tag 1.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="open_CMCC", DataFormat=DataFormat.TwosComplement)]
        public int open_CMCC
        {
            get
            {
                return this._open_CMCC;
            }
            set
            {
                this._open_CMCC = value;
            }
        }

        /// <summary>
        /// Tag 3, encoded like tag 1.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="open_CTCC", DataFormat=DataFormat.TwosComplement)]
        public int open_CTCC
        {
            get
            {
                return this._open_CTCC;
            }
            set
            {
                this._open_CTCC = value;
            }
        }
    }
}
