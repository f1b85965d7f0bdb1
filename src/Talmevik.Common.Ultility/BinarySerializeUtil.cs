using System.Drawing;
using System.IO;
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
                return (Font)new BinaryFormatter().Deserialize(stream);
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
}
