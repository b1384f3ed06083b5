/*
 * Frames values for the wire by writing them into or reading them out of one in-memory stream. The
 * constructor decides the mode: with no array the buffer writes, and with an array it reads that
 * array from the start. Each ReadX call matches the layout of a WriteX call: integers are
 * little-endian, floats and doubles are byte-reversed, strings carry a 2-byte length and byte
 * arrays carry a 4-byte length. The BE readers handle values stored big-endian by reversing the
 * bytes after a little-endian read.
 */
using System;
using System.IO;
using System.Text;
using LuaInterface;
namespace LuaFramework
{
    /// <summary>
    /// 数据缓冲区，解决分包粘包问题
    /// </summary>
    public class ByteBuffer
    {
        /// <summary>
        /// 内存流
        /// </summary>
        MemoryStream stream = null;

        /// <summary>
        /// 对一个二进制流进行写入
        /// </summary>
        BinaryWriter writer = null;

        /// <summary>
        /// 对一个二进制流进行读取
        /// </summary>
        BinaryReader reader = null;

        /// <summary>
        /// Write mode: the stream starts empty and grows as values are written. Only the writer
        /// exists, so none of the Read methods can be used on this buffer.
        /// </summary>
        public ByteBuffer()
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// A non-null array gives a read-mode buffer over that array, positioned at offset 0 and
        /// with no writer. A null array falls back to an empty write-mode buffer.
        /// </summary>
        public ByteBuffer(byte[] data)
        {
            if (data != null)
            {
                stream = new MemoryStream(data);
                reader = new BinaryReader(stream);
            }
            else
            {
                stream = new MemoryStream();
                writer = new BinaryWriter(stream);
            }

        }

        /// <summary>
        /// Closes whichever of writer and reader exists, then the stream, and nulls all three
        /// fields, so the buffer cannot be used after this call.
        /// </summary>
        public void Close()
        {
            if (writer != null) 
            {
                writer.Close ();
            }

            if (reader != null) 
            {
                reader.Close ();
            }

            stream.Close();

            writer = null;
            reader = null;
            stream = null;
        }

        #region 写数据
        public void WriteByte(byte v)
        {
            writer.Write(v);
        }

        public void WriteInt(int v)
        {
            writer.Write(v);
        }

        public void WriteShort(ushort v)
        {
            writer.Write(v);
        }

        public void WriteLong(long v)
        {
            writer.Write(v);
        }

        /// <summary>
        /// BinaryWriter always writes little-endian, so reversing the host bytes first puts the
        /// float on the stream big-endian on a little-endian host. ReadFloat reverses them back.
        /// </summary>
        public void WriteFloat(float v)
        {
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);

            writer.Write(BitConverter.ToSingle(temp, 0));
        }

        public void WriteDouble(double v)
        {
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);

            writer.Write(BitConverter.ToDouble(temp, 0));
        }

        /// <summary>
        /// Layout is a little-endian ushort byte count followed by the UTF-8 bytes, which is what
        /// ReadString() expects. The byte count must fit in 16 bits.
        /// </summary>
        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v);
            writer.Write((ushort)bytes.Length);
            writer.Write(bytes);
        }

        /// <summary>
        /// Writes an Int32 length prefix and then the raw bytes, which is the layout ReadBytes and
        /// ReadBuffer expect.
        /// </summary>
        public void WriteBytes(byte[] v)
        {
            writer.Write(v.Length);
            writer.Write(v);
        }

        public void WriteBuffer(LuaByteBuffer strBuffer)
        {
            WriteBytes(strBuffer.buffer);
        }

        #endregion
        #region 读数据
        public byte ReadByte()
        {
            return reader.ReadByte();
        }
        /// <summary>
        /// Moves the read position back to offset 0 so the same data can be parsed again from the
        /// start.
        /// </summary>
        public void resetReadPos( ){
            reader.BaseStream.Position = 0;
        }
        public int ReadInt()
        {
            return reader.ReadInt32();
        }
        /// <summary>
        /// Reads a little-endian Int16 and reinterprets it as unsigned. For example, bytes FF FF
        /// give -1, which becomes 65535.
        /// </summary>
        public ushort ReadShort()
        {
            return (ushort)reader.ReadInt16();
        }
        public int readInt32BE()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadInt32());
            Array.Reverse(temp);
            return BitConverter.ToInt32(temp, 0);
        }
        /// <summary>
        /// Reads the two bytes little-endian, then reverses them. For example, stream bytes 01 02
        /// read as 0x0201, their host bytes 01 02 are reversed to 02 01, and the result is 0x0102 =
        /// 258.
        /// </summary>
        public int readInt16BE()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadInt16());
            Array.Reverse(temp);
            return BitConverter.ToInt16(temp, 0);
        }
        public float readFloatBE()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadSingle());
            Array.Reverse(temp);
            return BitConverter.ToSingle(temp, 0);
        }
        public long ReadLong()
        {
            return reader.ReadInt64();
        }

        public float ReadFloat()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadSingle());
            Array.Reverse(temp);

            return BitConverter.ToSingle(temp, 0);
        }
        public int readUInt8(){
            return reader.ReadByte();
        }
        /// <summary>
        /// Takes exactly len bytes with no length prefix. BinaryReader returns fewer bytes at the
        /// end of the stream, so the string can come out shorter.
        /// </summary>
        public string ReadString(int len)
        {
            byte[] bytes = reader.ReadBytes(len);
            return Encoding.UTF8.GetString(bytes);
        }

        public double ReadDouble()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadDouble());
            Array.Reverse(temp);

            return BitConverter.ToDouble(temp, 0);
        }

        public string ReadString()
        {
            ushort len = ReadShort();
            byte[] bytes = reader.ReadBytes(len);

            return Encoding.UTF8.GetString(bytes);
        }

        public byte[] ReadBytes()
        {
            int len = ReadInt();

            return reader.ReadBytes(len);
        }

        public LuaByteBuffer ReadBuffer()
        {
            byte[] strBuffer = ReadBytes();
            return new LuaByteBuffer(strBuffer);
        }
        #endregion

        /// <summary>
        /// Flushes the writer and then copies the whole stream, whatever the current position. This
        /// needs the writer, so call it only on a write-mode buffer.
        /// </summary>
        public byte[] ToBytes()
        {
            writer.Flush();
            return stream.ToArray();
        }

        public void Flush()
        {
            writer.Flush();
        }

        /// <summary>
        /// Copies the stream without flushing, so it also works on a read-mode buffer, which has no
        /// writer.
        /// </summary>
        public byte[] getAllBytes()
        {
            return stream.ToArray();
        }
    }
}
