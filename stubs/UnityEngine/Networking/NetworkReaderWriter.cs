// Stand-in for the Unity engine: UNET byte encoding (NetworkWriter, NetworkReader) and network messages (MessageBase).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine.Networking
{
    /// <summary>Little-endian writer; packed integers take 1 byte for 0..240 and at most 5 (9 for 64-bit).</summary>
    public class NetworkWriter
    {
        byte[] buffer = new byte[64];
        int length;

        public NetworkWriter() { }
        public NetworkWriter(byte[] bytes) { Write(bytes, bytes.Length); }

        public short Position => (short)length;
        internal int Length => length;

        public byte[] ToArray()
        {
            var r = new byte[length];
            Buffer.BlockCopy(buffer, 0, r, 0, length);
            return r;
        }
        /// <summary>
        /// Unity's AsArray returns the writer's internal buffer without copying, so that array can
        /// be longer than Position, but this stub returns the same trimmed copy as ToArray.
        /// </summary>
        public byte[] AsArray() => ToArray();

        void Grow(int n)
        {
            if (length + n <= buffer.Length) return;
            int size = buffer.Length * 2;
            while (size < length + n) size *= 2;
            Array.Resize(ref buffer, size);
        }
        void Put(byte b) { Grow(1); buffer[length++] = b; }

        public void Write(byte value) => Put(value);
        public void Write(sbyte value) => Put((byte)value);
        public void Write(char value) => Write((ushort)value);
        public void Write(bool value) => Put(value ? (byte)1 : (byte)0);
        public void Write(short value) => Write((ushort)value);
        public void Write(ushort value) { Put((byte)value); Put((byte)(value >> 8)); }
        public void Write(int value) => Write((uint)value);
        public void Write(uint value) { for (int i = 0; i < 4; i++) Put((byte)(value >> (8 * i))); }
        public void Write(long value) => Write((ulong)value);
        public void Write(ulong value) { for (int i = 0; i < 8; i++) Put((byte)(value >> (8 * i))); }
        public void Write(float value) => Write(BitConverter.SingleToUInt32Bits(value));
        public void Write(double value) => Write(BitConverter.DoubleToUInt64Bits(value));
        public void Write(decimal value) { foreach (int part in decimal.GetBits(value)) Write(part); }

        /// <summary>A 16-bit byte count then UTF-8; null is written like the empty string.</summary>
        public void Write(string value)
        {
            if (value == null) { Write((ushort)0); return; }
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // Unity throws for strings of 32768 UTF-8 bytes or more, but this stub accepts up to
            // 65535 bytes, and ReadString has no length limit either.
            if (bytes.Length > ushort.MaxValue) throw new IndexOutOfRangeException("NetworkWriter.Write(string) too long: " + bytes.Length);
            Write((ushort)bytes.Length);
            Write(bytes, bytes.Length);
        }

        public void Write(byte[] buffer, int count) { Write(buffer, 0, count); }
        public void Write(byte[] buffer, int offset, int count)
        {
            Grow(count);
            Buffer.BlockCopy(buffer, offset, this.buffer, length, count);
            length += count;
        }
        /// <summary>A 16-bit count then the bytes; null is written as count 0.</summary>
        public void WriteBytesAndSize(byte[] buffer, int count)
        {
            // Unity logs an error and writes nothing when count is over 65535, but this stub has
            // no such check, so a larger count is cut to 16 bits while every byte is still
            // written.
            if (buffer == null || count == 0) { Write((ushort)0); return; }
            Write((ushort)count);
            Write(buffer, count);
        }
        public void WriteBytesFull(byte[] buffer) => WriteBytesAndSize(buffer, buffer == null ? 0 : buffer.Length);

        public void WritePackedUInt32(uint value)
        {
            if (value <= 240) { Put((byte)value); return; }
            if (value <= 2287) { Put((byte)((value - 240) / 256 + 241)); Put((byte)((value - 240) % 256)); return; }
            if (value <= 67823) { Put(249); Put((byte)((value - 2288) / 256)); Put((byte)((value - 2288) % 256)); return; }
            if (value <= 16777215) { Put(250); Put((byte)value); Put((byte)(value >> 8)); Put((byte)(value >> 16)); return; }
            Put(251); Put((byte)value); Put((byte)(value >> 8)); Put((byte)(value >> 16)); Put((byte)(value >> 24));
        }
        public void WritePackedUInt64(ulong value)
        {
            if (value <= 16777215) { WritePackedUInt32((uint)value); return; }
            int bytes = value <= 0xFFFFFFFFUL ? 4 : value <= 0xFFFFFFFFFFUL ? 5 : value <= 0xFFFFFFFFFFFFUL ? 6 : value <= 0xFFFFFFFFFFFFFFUL ? 7 : 8;
            Put((byte)(247 + bytes));
            for (int i = 0; i < bytes; i++) Put((byte)(value >> (8 * i)));
        }

        public void Write(Vector2 value) { Write(value.x); Write(value.y); }
        public void Write(Vector3 value) { Write(value.x); Write(value.y); Write(value.z); }
        public void Write(Vector4 value) { Write(value.x); Write(value.y); Write(value.z); Write(value.w); }
        public void Write(Quaternion value) { Write(value.x); Write(value.y); Write(value.z); Write(value.w); }
        public void Write(Color value) { Write(value.r); Write(value.g); Write(value.b); Write(value.a); }
        public void Write(NetworkInstanceId value) => WritePackedUInt32(value.Value);
        /// <summary>
        /// Unity's NetworkWriter also has overloads for Color32, Rect, Matrix4x4, GameObject,
        /// Transform and NetworkIdentity, sending the last three as a netId, but this stub has none
        /// of them, and NetworkReader lacks the matching reads.
        /// </summary>
        public void Write(MessageBase msg) => msg.Serialize(this);

        public void SeekZero() { length = 0; }
    }

    public class NetworkReader
    {
        readonly byte[] buffer;
        int pos;

        public NetworkReader() : this(new byte[0]) { }
        public NetworkReader(byte[] buffer) { this.buffer = buffer ?? new byte[0]; }
        public NetworkReader(NetworkWriter writer) : this(writer.ToArray()) { }

        public uint Position => (uint)pos;
        public int Length => buffer.Length;
        public void SeekZero() { pos = 0; }

        byte Take()
        {
            if (pos >= buffer.Length) throw new IndexOutOfRangeException("NetworkReader: read past the end (" + buffer.Length + " bytes)");
            return buffer[pos++];
        }

        public byte ReadByte() => Take();
        public sbyte ReadSByte() => (sbyte)Take();
        public char ReadChar() => (char)ReadUInt16();
        public bool ReadBoolean() => Take() != 0;
        public short ReadInt16() => (short)ReadUInt16();
        public ushort ReadUInt16() { int a = Take(); int b = Take(); return (ushort)(a | (b << 8)); }
        public int ReadInt32() => (int)ReadUInt32();
        public uint ReadUInt32() { uint v = 0; for (int i = 0; i < 4; i++) v |= (uint)Take() << (8 * i); return v; }
        public long ReadInt64() => (long)ReadUInt64();
        public ulong ReadUInt64() { ulong v = 0; for (int i = 0; i < 8; i++) v |= (ulong)Take() << (8 * i); return v; }
        public float ReadSingle() => BitConverter.UInt32BitsToSingle(ReadUInt32());
        public double ReadDouble() => BitConverter.UInt64BitsToDouble(ReadUInt64());
        public decimal ReadDecimal() => new decimal(new[] { ReadInt32(), ReadInt32(), ReadInt32(), ReadInt32() });

        public string ReadString()
        {
            int n = ReadUInt16();
            if (n == 0) return "";
            return Encoding.UTF8.GetString(ReadBytes(n));
        }
        public byte[] ReadBytes(int count)
        {
            if (pos + count > buffer.Length) throw new IndexOutOfRangeException("NetworkReader: read past the end (" + buffer.Length + " bytes)");
            var r = new byte[count];
            Buffer.BlockCopy(buffer, pos, r, 0, count);
            pos += count;
            return r;
        }
        public byte[] ReadBytesAndSize()
        {
            int n = ReadUInt16();
            return n == 0 ? new byte[0] : ReadBytes(n);
        }

        public uint ReadPackedUInt32()
        {
            byte a0 = Take();
            if (a0 <= 240) return a0;
            if (a0 <= 248) return 240 + 256u * (uint)(a0 - 241) + Take();
            if (a0 == 249) return 2288 + 256u * Take() + Take();
            if (a0 == 250) return Take() | ((uint)Take() << 8) | ((uint)Take() << 16);
            if (a0 == 251) return Take() | ((uint)Take() << 8) | ((uint)Take() << 16) | ((uint)Take() << 24);
            throw new IndexOutOfRangeException("ReadPackedUInt32: value does not fit 32 bits (prefix " + a0 + ")");
        }
        public ulong ReadPackedUInt64()
        {
            byte a0 = buffer.Length > pos ? buffer[pos] : (byte)0;
            if (a0 <= 250) return ReadPackedUInt32();
            pos++;
            int bytes = a0 - 247;
            ulong v = 0;
            for (int i = 0; i < bytes; i++) v |= (ulong)Take() << (8 * i);
            return v;
        }

        public Vector2 ReadVector2() => new Vector2(ReadSingle(), ReadSingle());
        public Vector3 ReadVector3() => new Vector3(ReadSingle(), ReadSingle(), ReadSingle());
        public Vector4 ReadVector4() => new Vector4(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle());
        public Quaternion ReadQuaternion() => new Quaternion(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle());
        public Color ReadColor() => new Color(ReadSingle(), ReadSingle(), ReadSingle(), ReadSingle());
        public NetworkInstanceId ReadNetworkId() => new NetworkInstanceId(ReadPackedUInt32());

        public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
        {
            var msg = new TMsg();
            msg.Deserialize(this);
            return msg;
        }
    }

    /// <summary>
    /// A network message. Without an override, its public fields are written in declaration order
    /// (what Unity's weaver generates for a message class).
    /// </summary>
    public abstract class MessageBase
    {
        public virtual void Deserialize(NetworkReader reader) { FieldCodec.ReadFields(reader, this); }
        public virtual void Serialize(NetworkWriter writer) { FieldCodec.WriteFields(writer, this); }
    }

    /// <summary>Field-by-field encoding of public fields, in declaration order.</summary>
    internal static class FieldCodec
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldsByType = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] Fields(Type t)
        {
            lock (fieldsByType)
            {
                FieldInfo[] f;
                if (!fieldsByType.TryGetValue(t, out f))
                {
                    var list = new List<FieldInfo>();
                    var chain = new List<Type>();
                    for (Type c = t; c != null && c != typeof(object) && c != typeof(MessageBase); c = c.BaseType) chain.Insert(0, c);
                    foreach (Type c in chain)
                    {
                        var own = new List<FieldInfo>(c.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
                        own.Sort((a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
                        list.AddRange(own);
                    }
                    f = list.ToArray();
                    fieldsByType[t] = f;
                }
                return f;
            }
        }

        internal static void WriteFields(NetworkWriter w, object obj)
        {
            foreach (FieldInfo f in Fields(obj.GetType())) Write(w, f.FieldType, f.GetValue(obj));
        }
        internal static void ReadFields(NetworkReader r, object obj)
        {
            foreach (FieldInfo f in Fields(obj.GetType())) f.SetValue(obj, Read(r, f.FieldType));
        }

        internal static void Write(NetworkWriter w, Type t, object v)
        {
            if (t.IsEnum) { w.WritePackedUInt64(unchecked((ulong)Convert.ToInt64(v))); return; }
            if (t == typeof(bool)) w.Write((bool)v);
            else if (t == typeof(byte)) w.Write((byte)v);
            else if (t == typeof(sbyte)) w.Write((sbyte)v);
            else if (t == typeof(char)) w.Write((char)v);
            else if (t == typeof(short)) w.Write((short)v);
            else if (t == typeof(ushort)) w.Write((ushort)v);
            else if (t == typeof(int)) w.WritePackedUInt32((uint)(int)v);
            else if (t == typeof(uint)) w.WritePackedUInt32((uint)v);
            else if (t == typeof(long)) w.WritePackedUInt64((ulong)(long)v);
            else if (t == typeof(ulong)) w.WritePackedUInt64((ulong)v);
            else if (t == typeof(float)) w.Write((float)v);
            else if (t == typeof(double)) w.Write((double)v);
            else if (t == typeof(string)) w.Write((string)v);
            else if (t == typeof(Vector2)) w.Write((Vector2)v);
            else if (t == typeof(Vector3)) w.Write((Vector3)v);
            else if (t == typeof(Vector4)) w.Write((Vector4)v);
            else if (t == typeof(Quaternion)) w.Write((Quaternion)v);
            else if (t == typeof(Color)) w.Write((Color)v);
            else if (t == typeof(NetworkInstanceId)) w.Write((NetworkInstanceId)v);
            else if (t == typeof(byte[])) w.WriteBytesFull((byte[])v);
            else if (t.IsArray)
            {
                var a = (Array)v;
                if (a == null) { w.Write((ushort)0); return; }
                w.Write((ushort)a.Length);
                Type e = t.GetElementType();
                foreach (object item in a) Write(w, e, item);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)v;
                if (l == null) { w.Write((ushort)0); return; }
                w.Write((ushort)l.Count);
                Type e = t.GetGenericArguments()[0];
                foreach (object item in l) Write(w, e, item);
            }
            else if (typeof(MessageBase).IsAssignableFrom(t)) ((MessageBase)(v ?? Activator.CreateInstance(t))).Serialize(w);
            else if (typeof(Object).IsAssignableFrom(t)) throw new ArgumentException("FieldCodec: cannot send a Unity object of type " + t);
            else WriteFields(w, v ?? Activator.CreateInstance(t));
        }

        internal static object Read(NetworkReader r, Type t)
        {
            if (t.IsEnum) return Enum.ToObject(t, unchecked((long)r.ReadPackedUInt64()));
            if (t == typeof(bool)) return r.ReadBoolean();
            if (t == typeof(byte)) return r.ReadByte();
            if (t == typeof(sbyte)) return r.ReadSByte();
            if (t == typeof(char)) return r.ReadChar();
            if (t == typeof(short)) return r.ReadInt16();
            if (t == typeof(ushort)) return r.ReadUInt16();
            if (t == typeof(int)) return (int)r.ReadPackedUInt32();
            if (t == typeof(uint)) return r.ReadPackedUInt32();
            if (t == typeof(long)) return (long)r.ReadPackedUInt64();
            if (t == typeof(ulong)) return r.ReadPackedUInt64();
            if (t == typeof(float)) return r.ReadSingle();
            if (t == typeof(double)) return r.ReadDouble();
            if (t == typeof(string)) return r.ReadString();
            if (t == typeof(Vector2)) return r.ReadVector2();
            if (t == typeof(Vector3)) return r.ReadVector3();
            if (t == typeof(Vector4)) return r.ReadVector4();
            if (t == typeof(Quaternion)) return r.ReadQuaternion();
            if (t == typeof(Color)) return r.ReadColor();
            if (t == typeof(NetworkInstanceId)) return r.ReadNetworkId();
            if (t == typeof(byte[])) return r.ReadBytesAndSize();
            if (t.IsArray)
            {
                int n = r.ReadUInt16();
                Type e = t.GetElementType();
                Array a = Array.CreateInstance(e, n);
                for (int i = 0; i < n; i++) a.SetValue(Read(r, e), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                int n = r.ReadUInt16();
                var l = (IList)Activator.CreateInstance(t);
                Type e = t.GetGenericArguments()[0];
                for (int i = 0; i < n; i++) l.Add(Read(r, e));
                return l;
            }
            object o = Activator.CreateInstance(t);
            if (o is MessageBase m) { m.Deserialize(r); return m; }
            ReadFields(r, o);
            return o;
        }
    }
}
