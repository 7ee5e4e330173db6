// Stand-in for the third-party protobuf-net-data library (ProtoBuf.Data; not served by any
// registry): writes a DataTable's name, columns (name + type) and rows, DBNull included, to a stream
// in a plain binary format of its own, and reads it back. The report window reads what the stand-in
// server writes with it.
using System;
using System.Data;
using System.IO;
using System.Text;

namespace ProtoBuf.Data
{
    public static class DataSerializer
    {
        /// <summary>Writes table to stream; the stream is left open.</summary>
        public static void SerializeDataTable(Stream stream, DataTable table)
        {
            // The bytes written here are BinaryWriter primitives, not the protocol buffer messages
            // the protobuf-net-data library writes. So a stream from this stub is readable only by
            // DeserializeDataTable below, and streams written by the library cannot be read here.
            using (var w = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                w.Write(table.TableName ?? string.Empty);
                w.Write(table.Columns.Count);
                foreach (DataColumn c in table.Columns)
                {
                    w.Write(c.ColumnName);
                    w.Write(c.DataType.FullName);
                }
                w.Write(table.Rows.Count);
                foreach (DataRow row in table.Rows)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        object v = row[i];
                        w.Write(v != DBNull.Value);
                        if (v != DBNull.Value) WriteValue(w, table.Columns[i].DataType, v);
                    }
                }
            }
        }

        /// <summary>Reads a table written by SerializeDataTable from the stream's current position.</summary>
        public static DataTable DeserializeDataTable(Stream stream)
        {
            using (var r = new BinaryReader(stream, Encoding.UTF8, true))
            {
                var table = new DataTable(r.ReadString());
                int columns = r.ReadInt32();
                for (int i = 0; i < columns; i++)
                {
                    string name = r.ReadString();
                    string typeName = r.ReadString();
                    Type type = Type.GetType(typeName);
                    if (type == null) throw new InvalidDataException("Unknown column type " + typeName);
                    table.Columns.Add(name, type);
                }
                int rows = r.ReadInt32();
                var values = new object[columns];
                for (int n = 0; n < rows; n++)
                {
                    for (int i = 0; i < columns; i++)
                    {
                        values[i] = r.ReadBoolean() ? ReadValue(r, table.Columns[i].DataType) : DBNull.Value;
                    }
                    table.Rows.Add(values);
                }
                table.AcceptChanges();
                return table;
            }
        }

        private static void WriteValue(BinaryWriter w, Type type, object v)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: w.Write((bool)v); return;
                case TypeCode.Char: w.Write((char)v); return;
                case TypeCode.SByte: w.Write((sbyte)v); return;
                case TypeCode.Byte: w.Write((byte)v); return;
                case TypeCode.Int16: w.Write((short)v); return;
                case TypeCode.UInt16: w.Write((ushort)v); return;
                case TypeCode.Int32: w.Write((int)v); return;
                case TypeCode.UInt32: w.Write((uint)v); return;
                case TypeCode.Int64: w.Write((long)v); return;
                case TypeCode.UInt64: w.Write((ulong)v); return;
                case TypeCode.Single: w.Write((float)v); return;
                case TypeCode.Double: w.Write((double)v); return;
                case TypeCode.Decimal: w.Write((decimal)v); return;
                case TypeCode.DateTime: w.Write(((DateTime)v).ToBinary()); return;
                case TypeCode.String: w.Write((string)v); return;
            }
            if (type == typeof(Guid)) w.Write(((Guid)v).ToByteArray());
            else if (type == typeof(TimeSpan)) w.Write(((TimeSpan)v).Ticks);
            else if (type == typeof(byte[]))
            {
                var bytes = (byte[])v;
                w.Write(bytes.Length);
                w.Write(bytes);
            }
            else throw new NotSupportedException("Column type " + type + " is not supported");
        }

        private static object ReadValue(BinaryReader r, Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Char: return r.ReadChar();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.Decimal: return r.ReadDecimal();
                case TypeCode.DateTime: return DateTime.FromBinary(r.ReadInt64());
                case TypeCode.String: return r.ReadString();
            }
            if (type == typeof(Guid)) return new Guid(r.ReadBytes(16));
            if (type == typeof(TimeSpan)) return new TimeSpan(r.ReadInt64());
            if (type == typeof(byte[])) return r.ReadBytes(r.ReadInt32());
            throw new NotSupportedException("Column type " + type + " is not supported");
        }
    }
}
