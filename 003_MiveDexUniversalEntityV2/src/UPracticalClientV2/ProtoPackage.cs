/*
 * Turns one message into a length-prefixed frame and back. Encode writes the protobuf-net body
 * after the type's full name. Decode reads exactly one frame from a stream, resolves the name
 * through TypesRegisterList and deserializes the body as that type. Both ends must agree on byte
 * order and on which type names are registered. NetClient calls Encode from Send and Decode from
 * its receive loop.
 */
using System;
using System.IO;
using System.Text;
using ProtoBuf.Meta;

namespace MiveDex.UPracticalClientV2.beetlenp
{
    /// <summary>
    /// 帧编解码：[int32 其后长度][uint16 类型名长度][UTF-8 类型全名][protobuf-net 消息体]，
    /// 整数的字节序由 littleEndian 决定（false 为大端）。类型按 TypesRegisterList 中的全名查找。
    /// </summary>
    public sealed class ProtoPackage
    {
        /// <summary>
        /// 单帧最大长度，超出视为数据错误
        /// </summary>
        public const int MaxFrameLength = 64 * 1024 * 1024;

        /// <summary>
        /// 把消息编码为一帧
        /// </summary>
        public byte[] Encode(object message, bool littleEndian)
        {
            byte[] name = Encoding.UTF8.GetBytes(message.GetType().FullName);
            using (var body = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(body, message);
                // The prefix counts the bytes that follow it: 2 for the name length, then the name
                // and the body. A 20-byte name with a 10-byte body gives 32, and the frame is 36
                // bytes long.
                int length = 2 + name.Length + (int)body.Length;
                var frame = new byte[4 + length];
                WriteInt(frame, 0, length, 4, littleEndian);
                WriteInt(frame, 4, name.Length, 2, littleEndian);
                Buffer.BlockCopy(name, 0, frame, 6, name.Length);
                body.Position = 0;
                body.Read(frame, 6 + name.Length, (int)body.Length);
                return frame;
            }
        }

        /// <summary>
        /// 从流中读出一帧并解码；类型未注册时返回 null；对方关闭连接时抛出 EndOfStreamException
        /// </summary>
        public object Decode(Stream stream, bool littleEndian)
        {
            int length = ReadInt(ReadExactly(stream, 4), 4, littleEndian);
            // A length below 2 leaves no room for the name length. A length above MaxFrameLength
            // is rejected before a buffer of that size is allocated.
            if (length < 2 || length > MaxFrameLength)
            {
                throw new InvalidDataException("帧长度错误: " + length);
            }
            byte[] frame = ReadExactly(stream, length);
            int nameLength = ReadInt(frame, 2, littleEndian);
            // The name may use every remaining byte, which leaves an empty body.
            if (nameLength > length - 2)
            {
                throw new InvalidDataException("类型名长度错误: " + nameLength);
            }
            Type type = TypesRegisterList.Instance.GetType(Encoding.UTF8.GetString(frame, 2, nameLength));
            if (type == null)
            {
                // An unregistered name returns null only after the whole frame has been read, so
                // the stream stays positioned at the start of the next frame.
                return null;
            }
            using (var body = new MemoryStream(frame, 2 + nameLength, length - 2 - nameLength))
            {
                return RuntimeTypeModel.Default.Deserialize(body, null, type);
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            // Stream.Read may return fewer bytes than requested, so the method loops. A return of
            // 0 means the peer closed the stream.
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException("连接已关闭");
                }
                read += n;
            }
            return buffer;
        }

        private static void WriteInt(byte[] buffer, int offset, int value, int size, bool littleEndian)
        {
            for (int i = 0; i < size; i++)
            {
                // For example, value 0x0102 with size 2 is written big-endian as 0x01 then 0x02,
                // and little-endian as 0x02 then 0x01. Bits above size bytes are dropped.
                int shift = littleEndian ? 8 * i : 8 * (size - 1 - i);
                buffer[offset + i] = (byte)(value >> shift);
            }
        }

        private static int ReadInt(byte[] buffer, int size, bool littleEndian)
        {
            int value = 0;
            for (int i = 0; i < size; i++)
            {
                int shift = littleEndian ? 8 * i : 8 * (size - 1 - i);
                // Reading 4 bytes whose top byte has its high bit set gives a negative int. Decode
                // rejects that as below 2.
                value |= buffer[i] << shift;
            }
            return value;
        }
    }
}
