/*
 * Network-synchronised player values built on UNet's SyncListStruct, where each list holds the
 * current value as item 0. CommitWhenChanged compares a new value with that item and sends a
 * command through the DataForSync given to Init only when they differ enough, so Init must run
 * before any commit. Each list writes and reads its struct fields in one fixed order. Sync_Float
 * applies the same idea to life without a list and is throttled by time.
 */
using UnityEngine.Networking;
using System;
using UnityEngine;

namespace ralretix
{
    public partial class Sync_AnimInfo : SyncListStruct<AnimInfo>
    {
        public Action<AnimInfo,DataForSync> Act_OnChanged;

        DataForSync dataForSync;

        public Sync_AnimInfo()
        {
            // Routes the list's change notifications to OnChanged.
            Callback = new SyncList<AnimInfo>.SyncListChanged(OnChanged);   
        }
        public void Init(DataForSync dataForSync)
        {
            this.dataForSync = dataForSync;
        }

        public void CommitWhenChanged(AnimInfo info)
        {
            // An empty list always commits. Otherwise a changed animation name or a speed change
            // above 0.2 commits, so 1.0 to 1.15 is ignored while 1.0 to 1.25 is sent.
            if (Count == 0 || IsChanged(info, GetItem(0)))
            {
                dataForSync.CallCmd_CommitAnimInfo(info);
            }
        }

        bool IsChanged(AnimInfo info, AnimInfo old)
        {
            float mThreshold = 0.2f;
            return old.name != info.name ||
                Mathf.Abs(old.speed - info.speed) > mThreshold;
        }

        public override void SerializeItem(NetworkWriter writer, AnimInfo item)
        {
            // DeserializeItem must read in this order: name, then speed.
            writer.Write(item.name);
            writer.Write(item.speed);
        }

        public override AnimInfo DeserializeItem(NetworkReader reader)
        {
            return new AnimInfo
            {
                name = reader.ReadString(),
                speed = reader.ReadSingle()
            };
        }
    }

    public struct AnimInfo
    {
        public string name;
        public float speed;

        /// <summary>
        /// The second argument is stored as speed.
        /// </summary>
        public AnimInfo(string name,float time)
        {
            this.name = name;
            this.speed = time;
        }
    }

    public partial class Sync_Equip : SyncListStruct<EquipInSlots>
    {
        public Action<EquipInSlots, DataForSync> Act_OnChanged;

        DataForSync dataForSync;

        public Sync_Equip()
        {
            Callback = new SyncList<EquipInSlots>.SyncListChanged(OnChanged);
        }
        public void Init(DataForSync d)
        {
            // After Init, item 0 always exists, so Count is 0 only before Init; the default entry
            // is nine zero slots with the main-hand flag cleared.
            dataForSync = d;
            //这样就不用判断 add or set
            Add(new EquipInSlots(false, new int[9]));
        }

        public void CommitWhenChanged(EquipInSlots info)
        {
            if (Count == 0 || IsChanged(info, GetItem(0)))
            {
                dataForSync.CallCmd_CommitEquip(info);
            }
        }

        bool IsChanged(EquipInSlots info, EquipInSlots old)
        {
            // A difference in any slot or in the hand flag counts as a change.
            return
                old.slot0 != info.slot0 ||
                old.slot1 != info.slot1 ||
                old.slot2 != info.slot2 ||
                old.slot3 != info.slot3 ||
                old.slot4 != info.slot4 ||
                old.slot5 != info.slot5 ||
                old.slot6 != info.slot6 ||
                old.slot7 != info.slot7 ||
                old.slot8 != info.slot8 ||
                old.bCurrentIsMainHand != info.bCurrentIsMainHand;
        }

        public override void SerializeItem(NetworkWriter writer, EquipInSlots item)
        {
            writer.Write(item.bCurrentIsMainHand);//bool
            // Casting to uint and back keeps negative ids: -1 travels as 4294967295 and reads back
            // as -1. The packed form takes fewer bytes for small values.
            writer.WritePackedUInt32((uint)item.slot0);//int
            writer.WritePackedUInt32((uint)item.slot1);//int
            writer.WritePackedUInt32((uint)item.slot2);//int
            writer.WritePackedUInt32((uint)item.slot3);//int
            writer.WritePackedUInt32((uint)item.slot4);//int
            writer.WritePackedUInt32((uint)item.slot5);//int
            writer.WritePackedUInt32((uint)item.slot6);//int
            writer.WritePackedUInt32((uint)item.slot7);//int
            writer.WritePackedUInt32((uint)item.slot8);//int
        }

        public override EquipInSlots DeserializeItem(NetworkReader reader)
        {

            // Object initialisers run in written order, so these reads match the write order in
            // SerializeItem.
            return new EquipInSlots
            {
                bCurrentIsMainHand = reader.ReadBoolean(),

                slot0 = (int)reader.ReadPackedUInt32(),
                slot1 = (int)reader.ReadPackedUInt32(),
                slot2 = (int)reader.ReadPackedUInt32(),
                slot3 = (int)reader.ReadPackedUInt32(),
                slot4 = (int)reader.ReadPackedUInt32(),
                slot5 = (int)reader.ReadPackedUInt32(),
                slot6 = (int)reader.ReadPackedUInt32(),
                slot7 = (int)reader.ReadPackedUInt32(),
                slot8 = (int)reader.ReadPackedUInt32(),
            };
        }
    }

    public struct EquipInSlots
    {
        public bool bCurrentIsMainHand;
        public int slot0, slot1, slot2, slot3, slot4, slot5, slot6, slot7, slot8;

        /// <summary>
        /// equipOnDress needs at least nine entries; any extra entries are ignored.
        /// </summary>
        public EquipInSlots(bool bCurrentIsMainHand,int[] equipOnDress)
        {
            this.bCurrentIsMainHand = bCurrentIsMainHand;
            slot0 = equipOnDress[0];
            slot1 = equipOnDress[1];
            slot2 = equipOnDress[2];
            slot3 = equipOnDress[3];
            slot4 = equipOnDress[4];
            slot5 = equipOnDress[5];
            slot6 = equipOnDress[6];
            slot7 = equipOnDress[7];
            slot8 = equipOnDress[8];
        }
    }
    /// <summary>
    /// Checks at most once per interval (0.05 s) and sends only a change in life above 0.01 from
    /// dataForSync.life. targetTime starts at 0, so the first call checks at once, and the deadline
    /// moves on even when nothing is sent.
    /// </summary>
    public class Sync_Float
    {
        float targetTime;

        protected DataForSync dataForSync;

        protected float interval = 0.05f;
        protected float kTimeThreshold = 0.01f;

        public Sync_Float()
        {
        }
        public void Init(DataForSync d)
        {
            dataForSync = d;
        }

        public void CommitWhenChanged(float info)
        {
            if (Time.time > targetTime)
            {
                if (IsChanged(info, dataForSync.life))
                {
                    dataForSync.CallCmd_CommitLife(info);
                }

                targetTime = Time.time + interval;
            }

        }

        bool IsChanged(float info, float old)
        {
            return Mathf.Abs(old - info) > kTimeThreshold;
        }
    }
    public partial class Sync_HeroState : SyncListStruct<HeroState>
    {
        public Action<HeroState, DataForSync> Act_OnChanged;

        DataForSync dataForSync;

        public Sync_HeroState()
        {
            Callback = new SyncList<HeroState>.SyncListChanged(OnChanged);
        }
        public void Init(DataForSync d)
        {
            dataForSync = d;
        }

        public void CommitWhenChanged(HeroState info)
        {
            // Any difference in state, attack or hit commits; there is no tolerance.
            if (Count == 0 || IsChanged(info, GetItem(0)))
            {
                dataForSync.CallCmd_CommitHeroStates(info);
            }
        }

        bool IsChanged(HeroState info, HeroState old)
        {
            return old.state != info.state ||
                old.attack != info.attack ||
                old.hit != info.hit;
        }

        public override void SerializeItem(NetworkWriter writer, HeroState item)
        {
            writer.WritePackedUInt32((uint)item.state);//int
            writer.WritePackedUInt32((uint)item.attack);//int
            writer.WritePackedUInt32((uint)item.hit);//int
        }

        public override HeroState DeserializeItem(NetworkReader reader)
        {
            return new HeroState
            {
                state = (int)reader.ReadPackedUInt32(),
                attack = (int)reader.ReadPackedUInt32(),
                hit = (int)reader.ReadPackedUInt32()
            };
        }
    }

    public struct HeroState
    {
        public int state;
        public int attack;
        public int hit;

        public HeroState(int state,int attack,int hit)
        {
            this.state = state;
            this.attack = attack;
            this.hit = hit;
        }
    }

}
