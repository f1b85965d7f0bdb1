using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Talmevik.Common.Ultility
{
    /// <summary>
    /// Fonts kept as bytes in database columns.
    /// </summary>
    public static class BinarySerializeUtil
    {
        public static Font BinaryToFont(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (Font)new BinaryFormatter { Binder = new SingleAssemblyBinder(typeof(Font).Assembly) }.Deserialize(stream);
            }
        }

        public static byte[] FontToBinary(Font font)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, font);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Lets a BinaryFormatter make types of one assembly only, so bytes read from a database
    /// column can make no other type.
    /// </summary>
    public sealed class SingleAssemblyBinder : SerializationBinder
    {
        private readonly Assembly _allowed;

        public SingleAssemblyBinder(Assembly allowed)
        {
            _allowed = allowed;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;
            if (new AssemblyName(assemblyName).Name == _allowed.GetName().Name)
                type = _allowed.GetType(typeName, false);
            if (type == null)
                throw new SerializationException("Unexpected type: " + typeName);
            return type;
        }
    }
}
