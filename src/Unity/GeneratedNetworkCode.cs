/*
 * Converts hero synchronization lists, hero state, animation and equipment records, string arrays
 * and server listings with their name/value properties to and from the UnityEngine.Networking
 * reader and writer. The stream carries no field tags, so each read method must consume fields in
 * exactly the order its matching write method emits them. Collections share one layout: a ushort
 * count followed by each element in index order. The array writers write a null array as count 0,
 * and the array readers return an empty array for count 0, so null comes back as an empty array.
 * The server listing nests a property array inside each record, so its reader calls the
 * property-array reader partway through.
 */
namespace Unity {
    using UnityEngine.Networking;
    using UnityEngine;
    using NetworkHero = ralretix;

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    public class GeneratedNetworkCode
    {
        /// <summary>
        /// Reads the count prefix first, then calls Clear and appends each decoded element with
        /// AddInternal in the order it was written. For a prefix of 0, only Clear runs and the loop
        /// body never executes. DeserializeItem belongs to the list instance, so how each element
        /// is decoded is decided by that type.
        /// </summary>
        public static void _ReadStructSync_AnimInfo_None(UnityEngine.Networking.NetworkReader reader, NetworkHero.Sync_AnimInfo instance)
        {
            ushort num1 = reader.ReadUInt16();
            instance.Clear();
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
            return;
        }

        /// <summary>
        /// Writes Count as a ushort, then serializes items from index 0 upward with the list's own
        /// SerializeItem. For example, a three-item list yields the prefix 3 followed by three
        /// encoded items, which is exactly what _ReadStructSync_AnimInfo_None consumes.
        /// </summary>
        public static void _WriteStructSync_AnimInfo_None(UnityEngine.Networking.NetworkWriter writer, NetworkHero.Sync_AnimInfo value)
        {
            ushort num1 = value.Count;
            writer.Write(num1);
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                value.SerializeItem(writer, value.GetItem(num2));
            }
            return;
        }

        /// <summary>
        /// Same count-then-items layout as the animation list reader, applied to the equipment
        /// list: the prefix is read, the instance is cleared, and each DeserializeItem result is
        /// appended in stream order.
        /// </summary>
        public static void _ReadStructSync_Equip_None(UnityEngine.Networking.NetworkReader reader, NetworkHero.Sync_Equip instance)
        {
            ushort num1 = reader.ReadUInt16();
            instance.Clear();
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
            return;
        }

        /// <summary>
        /// Counterpart of _ReadStructSync_Equip_None. It writes the ushort Count, then each item by
        /// index through SerializeItem.
        /// </summary>
        public static void _WriteStructSync_Equip_None(UnityEngine.Networking.NetworkWriter writer, NetworkHero.Sync_Equip value)
        {
            ushort num1 = value.Count;
            writer.Write(num1);
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                value.SerializeItem(writer, value.GetItem(num2));
            }
            return;
        }

        /// <summary>
        /// Decodes the hero state list with the same prefix, Clear and AddInternal sequence as the
        /// other list readers.
        /// </summary>
        public static void _ReadStructSync_HeroState_None(UnityEngine.Networking.NetworkReader reader, NetworkHero.Sync_HeroState instance)
        {
            ushort num1 = reader.ReadUInt16();
            instance.Clear();
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
            return;
        }

        /// <summary>
        /// Counterpart of _ReadStructSync_HeroState_None. It writes the count, then each item in
        /// index order.
        /// </summary>
        public static void _WriteStructSync_HeroState_None(UnityEngine.Networking.NetworkWriter writer, NetworkHero.Sync_HeroState value)
        {
            ushort num1 = value.Count;
            writer.Write(num1);
            for (ushort num2 = 0; num2 < num1; num2 = (ushort) (num2 + 1))
            {
                value.SerializeItem(writer, value.GetItem(num2));
            }
            return;
        }

        /// <summary>
        /// Writes name before value, and _ReadProperty_None reads them in the same order. Swapping
        /// these two lines would exchange the two fields on the receiving side.
        /// </summary>
        public static void _WriteProperty_None(NetworkWriter writer, MasterServerKit.Property value)
        {
            writer.Write(value.name);
            writer.Write(value.value);
            return;
        }

        /// <summary>
        /// A null array and an empty array produce identical bytes, a single ushort 0, so the
        /// reader cannot tell them apart.
        /// </summary>
        public static void _WriteArrayProperty_None(NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value != null)
            {
                writer.Write((ushort) value.Length);
                int num1 = 0;
                while (num1 < value.Length)
                {
                    _WriteProperty_None(writer, value[num1]);
                    num1++;
                }
            }
            else
            {
                writer.Write((ushort) 0);
            }
            return;
        }

        /// <summary>
        /// Builds a new Property on each call and fills it from two consecutive strings: name
        /// first, then value.
        /// </summary>
        public static MasterServerKit.Property _ReadProperty_None(NetworkReader reader)
        {
            MasterServerKit.Property property1 = new MasterServerKit.Property();
            property1.name = reader.ReadString();
            property1.value = reader.ReadString();
            return property1;
        }

        /// <summary>
        /// ReadUInt16 widens into an int, so the count lies in 0..65535. A count of zero returns a
        /// new empty array rather than null.
        /// </summary>
        public static MasterServerKit.Property[] _ReadArrayProperty_None(NetworkReader reader)
        {
            int num1 = reader.ReadUInt16();
            if (num1 == 0)
            {
                return new MasterServerKit.Property[0];
            }
            // The array is sized from the prefix, and one property is read per slot. A prefix of 2
            // consumes exactly four strings: name, value, name, value.
            MasterServerKit.Property[] propertyArray1 = new MasterServerKit.Property[num1];
            int num2 = 0;
            while (num2 < num1)
            {
                MasterServerKit.Property property1;
                property1 = _ReadProperty_None(reader);
                propertyArray1[num2] = property1;
                num2++;
            }
            return propertyArray1;
        }

        /// <summary>
        /// Produces the same bytes as _WriteArrayProperty_None: a ushort count, then each
        /// property's name and value, with null written as count 0.
        /// </summary>
        public static void WritePropertyArray1(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Same body as WritePropertyArray1, so its output is interchangeable with the other
        /// property-array writers.
        /// </summary>
        public static void WritePropertyArray2(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Same body as WritePropertyArray1. _WriteSpawnedGameNetwork_None calls this copy for the
        /// nested properties.
        /// </summary>
        public static void WritePropertyArray3(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// The field order here defines the record layout that _ReadSpawnedGameNetwork_None
        /// consumes. Integer fields are cast to uint and written packed, so small values take fewer
        /// bytes; a numPlayers of 3 fits in one byte. A negative int becomes a large uint and takes
        /// the longest encoding, and the reader's cast back to int restores the original value.
        /// </summary>
        public static void _WriteSpawnedGameNetwork_None(NetworkWriter writer, MasterServerKit.SpawnedGameNetwork value)
        {
            writer.WritePackedUInt32((uint) value.id);
            writer.Write(value.ip);
            writer.WritePackedUInt32((uint) value.port);
            writer.Write(value.name);
            writer.WritePackedUInt32((uint) value.numPlayers);
            writer.WritePackedUInt32((uint) value.maxPlayers);
            writer.Write(value.isPrivate);
            // The property list sits between isPrivate and nameShowForGamers, so the reader must
            // decode the whole list at that point before it reads the next string.
            WritePropertyArray3(writer, value.properties);
            writer.Write(value.nameShowForGamers);
            writer.Write(value.allowEnter);
            writer.Write(value.isInGame);
            writer.WritePackedUInt32((uint) value.gameMode);
            return;
        }

        /// <summary>
        /// Writes a count-prefixed list of server records. Each record is variable-length because
        /// of its strings and packed integers, so entries can only be read back one after another.
        /// </summary>
        public static void _WriteArraySpawnedGameNetwork_None(NetworkWriter writer, MasterServerKit.SpawnedGameNetwork[] value)
        {
            if (value != null)
            {
                writer.Write((ushort) value.Length);
                int num1 = 0;
                while (num1 < value.Length)
                {
                    _WriteSpawnedGameNetwork_None(writer, value[num1]);
                    num1++;
                }
            }
            else
            {
                writer.Write((ushort) 0);
            }
            return;
        }

        /// <summary>
        /// Mirrors the writer field by field: four packed integers and two strings around the
        /// isPrivate flag, the nested property array, then another string, two flags and the packed
        /// gameMode.
        /// </summary>
        public static MasterServerKit.SpawnedGameNetwork _ReadSpawnedGameNetwork_None(NetworkReader reader)
        {
            MasterServerKit.SpawnedGameNetwork network1 = new MasterServerKit.SpawnedGameNetwork();
            network1.id = (int) reader.ReadPackedUInt32();
            network1.ip = reader.ReadString();
            network1.port = (int) reader.ReadPackedUInt32();
            network1.name = reader.ReadString();
            network1.numPlayers = (int) reader.ReadPackedUInt32();
            network1.maxPlayers = (int) reader.ReadPackedUInt32();
            network1.isPrivate = reader.ReadBoolean();
            // Uses the generic property-array reader. It accepts the bytes from
            // WritePropertyArray3 because every property-array writer emits the same layout.
            network1.properties = _ReadArrayProperty_None(reader);
            network1.nameShowForGamers = reader.ReadString();
            network1.allowEnter = reader.ReadBoolean();
            network1.isInGame = reader.ReadBoolean();
            network1.gameMode = (int) reader.ReadPackedUInt32();
            return network1;
        }

        /// <summary>
        /// A count of zero yields an empty array. Otherwise records are decoded sequentially, each
        /// starting where the previous one ended.
        /// </summary>
        public static MasterServerKit.SpawnedGameNetwork[] _ReadArraySpawnedGameNetwork_None(NetworkReader reader)
        {
            int num1 = reader.ReadUInt16();
            if (num1 == 0)
            {
                return new MasterServerKit.SpawnedGameNetwork[0];
            }
            MasterServerKit.SpawnedGameNetwork[] networkArray1 = new MasterServerKit.SpawnedGameNetwork[num1];
            int num2 = 0;
            while (num2 < num1)
            {
                MasterServerKit.SpawnedGameNetwork network1;
                network1 = _ReadSpawnedGameNetwork_None(reader);
                networkArray1[num2] = network1;
                num2++;
            }
            return networkArray1;
        }

        /// <summary>
        /// Another copy of the property-array writer, with the same null handling and count prefix
        /// as WritePropertyArray1.
        /// </summary>
        public static void WritePropertyArray4(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Identical to WritePropertyArray4: a ushort count, then name and value for each property.
        /// </summary>
        public static void WritePropertyArray5(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Identical to the other property-array writers, so the output is readable by
        /// _ReadArrayProperty_None.
        /// </summary>
        public static void WritePropertyArray6(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Identical to the other property-array writers, with null written as a zero count.
        /// </summary>
        public static void WritePropertyArray7(UnityEngine.Networking.NetworkWriter writer, MasterServerKit.Property[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    _WriteProperty_None(writer, value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Reads three packed integers in the order state, attack, hit, matching
        /// _WriteHeroState_None. The casts back to int restore negative values written through
        /// uint.
        /// </summary>
        public static NetworkHero.HeroState _ReadHeroState_None(NetworkReader reader)
        {
            NetworkHero.HeroState state1 = new NetworkHero.HeroState();
            state1.state = (int) reader.ReadPackedUInt32();
            state1.attack = (int) reader.ReadPackedUInt32();
            state1.hit = (int) reader.ReadPackedUInt32();
            return state1;
        }

        /// <summary>
        /// Writes state, attack and hit as packed uints in that order. Reordering them would
        /// misassign fields on the reading side.
        /// </summary>
        public static void _WriteHeroState_None(NetworkWriter writer, NetworkHero.HeroState value)
        {
            writer.WritePackedUInt32((uint) value.state);
            writer.WritePackedUInt32((uint) value.attack);
            writer.WritePackedUInt32((uint) value.hit);
            return;
        }

        /// <summary>
        /// Reads a ushort count, then that many strings. A count of zero returns an empty array, so
        /// a null array written on the other side arrives as empty.
        /// </summary>
        public static string[] _ReadArrayString_None(NetworkReader reader)
        {
            int num1 = reader.ReadUInt16();
            if (num1 == 0)
            {
                return new string[0];
            }
            string[] textArray1 = new string[num1];
            int num2 = 0;
            while (num2 < num1)
            {
                string text1;
                text1 = reader.ReadString();
                textArray1[num2] = text1;
                num2++;
            }
            return textArray1;
        }

        /// <summary>
        /// Writes the element count as a ushort followed by each string in order; a null array is
        /// written as count 0.
        /// </summary>
        public static void _WriteArrayString_None(NetworkWriter writer, string[] value)
        {
            if (value != null)
            {
                writer.Write((ushort) value.Length);
                int num1 = 0;
                while (num1 < value.Length)
                {
                    writer.Write(value[num1]);
                    num1++;
                }
            }
            else
            {
                writer.Write((ushort) 0);
            }
            return;
        }

        /// <summary>
        /// An animation record is a string name followed by a 4-byte float speed, with no packing
        /// on the float.
        /// </summary>
        public static NetworkHero.AnimInfo _ReadAnimInfo_None(NetworkReader reader)
        {
            NetworkHero.AnimInfo info1 = new NetworkHero.AnimInfo();
            info1.name = reader.ReadString();
            info1.speed = reader.ReadSingle();
            return info1;
        }

        /// <summary>
        /// Writes name then speed, the order _ReadAnimInfo_None expects.
        /// </summary>
        public static void _WriteAnimInfo_None(NetworkWriter writer, NetworkHero.AnimInfo value)
        {
            writer.Write(value.name);
            writer.Write(value.speed);
            return;
        }

        /// <summary>
        /// The boolean flag comes first, then nine packed integers for slot0 through slot8 in
        /// ascending order. Any change in the slot count or order must be made identically in
        /// _WriteEquipInSlots_None.
        /// </summary>
        public static NetworkHero.EquipInSlots _ReadEquipInSlots_None(NetworkReader reader)
        {
            NetworkHero.EquipInSlots slots1 = new NetworkHero.EquipInSlots();
            slots1.bCurrentIsMainHand = reader.ReadBoolean();
            slots1.slot0 = (int) reader.ReadPackedUInt32();
            slots1.slot1 = (int) reader.ReadPackedUInt32();
            slots1.slot2 = (int) reader.ReadPackedUInt32();
            slots1.slot3 = (int) reader.ReadPackedUInt32();
            slots1.slot4 = (int) reader.ReadPackedUInt32();
            slots1.slot5 = (int) reader.ReadPackedUInt32();
            slots1.slot6 = (int) reader.ReadPackedUInt32();
            slots1.slot7 = (int) reader.ReadPackedUInt32();
            slots1.slot8 = (int) reader.ReadPackedUInt32();
            return slots1;
        }

        /// <summary>
        /// Writes bCurrentIsMainHand, then each slot as a packed uint from slot0 to slot8. An empty
        /// slot stored as 0 takes a single byte.
        /// </summary>
        public static void _WriteEquipInSlots_None(NetworkWriter writer, NetworkHero.EquipInSlots value)
        {
            writer.Write(value.bCurrentIsMainHand);
            writer.WritePackedUInt32((uint) value.slot0);
            writer.WritePackedUInt32((uint) value.slot1);
            writer.WritePackedUInt32((uint) value.slot2);
            writer.WritePackedUInt32((uint) value.slot3);
            writer.WritePackedUInt32((uint) value.slot4);
            writer.WritePackedUInt32((uint) value.slot5);
            writer.WritePackedUInt32((uint) value.slot6);
            writer.WritePackedUInt32((uint) value.slot7);
            writer.WritePackedUInt32((uint) value.slot8);
            return;
        }

        /// <summary>
        /// Produces the same bytes as _WriteArrayString_None, so _ReadArrayString_None can decode
        /// its output.
        /// </summary>
        public static void WriteStringArray1(UnityEngine.Networking.NetworkWriter writer, string[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    writer.Write(value[num1]);
                }
            }
            return;
        }

        /// <summary>
        /// Same body as WriteStringArray1: a ushort count, then each string, with null written as
        /// count 0.
        /// </summary>
        public static void WriteStringArray2(UnityEngine.Networking.NetworkWriter writer, string[] value)
        {
            if (value == null)
            {
                writer.Write((ushort) 0);
            }
            else
            {
                writer.Write((ushort) value.Length);
                for (ushort num1 = 0; num1 < value.Length; num1 = (ushort) (num1 + 1))
                {
                    writer.Write(value[num1]);
                }
            }
            return;
        }
    }
}
