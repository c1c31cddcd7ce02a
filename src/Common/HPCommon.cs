/*
 * protobuf-net contracts of the Common messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace Common
{
    [ProtoContract(Name = @"RoleType")]
    public enum RoleType
    {
        [ProtoEnum(Name = @"ROLE_TYPE_PLAYER")]
        ROLE_TYPE_PLAYER = 1,
        [ProtoEnum(Name = @"ROLE_TYPE_MONSTER")]
        ROLE_TYPE_MONSTER = 2
    }
}
