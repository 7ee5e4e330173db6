/*
 * Keeps a shared map from type full names to types and registers IIPlatformEntity classes as
 * protobuf-net subtypes on the default model. Register must run for an assembly before Decode can
 * resolve frames whose types come from it, and GetType serves those lookups. Both methods lock the
 * same dictionary, so registration and lookups from receive threads do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MiveDex.UPracticalClientV2.beetlenp
{
    /// <summary>
    /// 传输类型注册：把程序集中所有实现 IIPlatformEntity 的 ProtoContract 类登记为 protobuf-net 子类型，
    /// 并保存 类型全名 -> 类型 的对照表，供网络层解码使用。客户端与服务端按同样的顺序注册。
    /// </summary>
    public sealed class TypesRegisterList
    {
        public static TypesRegisterList Instance
        {
            get { return SingletonT<TypesRegisterList>.Instance; }
        }

        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        private readonly HashSet<Assembly> _assemblies = new HashSet<Assembly>();

        /// <summary>
        /// 注册程序集中的传输类型，重复注册同一程序集不做任何事
        /// </summary>
        public void Register(Assembly assembly)
        {
            lock (_types)
            {
                // Assembly.LoadFile 可能载入第二份同名程序集：改用程序实际使用的那一份
                if (assembly.FullName == typeof(IIPlatformEntity).Assembly.FullName)
                {
                    assembly = typeof(IIPlatformEntity).Assembly;
                }
                // Registering the same assembly again returns here, so subtype tags are not
                // assigned twice.
                if (!_assemblies.Add(assembly))
                {
                    return;
                }

                RuntimeTypeModel model = RuntimeTypeModel.Default;
                // 先取出基类型，避免在序列化器生成后再修改
                var messageNet = model[typeof(IMessageNet)];
                var protoObject = model[typeof(ProtoObject)];
                MetaType entity = model[typeof(IIPlatformEntity)];
                // Tags continue after the existing subtypes. With 3 already registered, the next
                // class gets tag 4.
                int tag = (entity.GetSubtypes() ?? new SubType[0]).Length + 1;

                // Sorting by ordinal full name makes each class's tag independent of reflection
                // order. The other side has to reproduce the same order to map a tag to the same
                // subtype.
                var contracts = assembly.GetTypes()
                    .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition
                                && t.IsDefined(typeof(ProtoContractAttribute), false))
                    .OrderBy(t => t.FullName, StringComparer.Ordinal);
                foreach (Type t in contracts)
                {
                    // Assigning through the indexer lets a type from a later assembly with the
                    // same full name replace the earlier entry. Every concrete ProtoContract class
                    // is mapped here, but only IIPlatformEntity classes also become subtypes.
                    _types[t.FullName] = t;
                    if (typeof(IIPlatformEntity).IsAssignableFrom(t))
                    {
                        entity.AddSubType(tag++, t);
                    }
                }
            }
        }

        /// <summary>
        /// 按类型全名取已注册的类型，未注册时返回 null
        /// </summary>
        public Type GetType(string fullName)
        {
            lock (_types)
            {
                Type t;
                return _types.TryGetValue(fullName, out t) ? t : null;
            }
        }
    }
}
