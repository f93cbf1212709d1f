/*
 * Extends the value serializer with type-level duties: reporting and running callbacks of each
 * kind, and creating instances while reading.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
