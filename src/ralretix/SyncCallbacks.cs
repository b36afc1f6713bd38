/*
 * Keeps the pose of DataForSync that is synced from the server, and the change hooks of the three
 * synced lists that pass each changed item, with its owner, on to Act_OnChanged.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace ralretix
{
    public partial class DataForSync
    {
        /// <summary>
        /// 自身的方位/旋转，由Cmd_CommitSelfTf提交
        /// </summary>
        [SyncVar]
        public Vector3 playerPos;
        [SyncVar]
        public Quaternion playerRot;
    }

    public partial class Sync_AnimInfo
    {
        /// <summary>
        /// A change from the server hands the changed item to Act_OnChanged.
        /// </summary>
        void OnChanged(SyncList<AnimInfo>.Operation op, int itemIndex)
        {
            // The bound check stops GetItem from reading past the end when the reported index is
            // no longer in the list, as after a removal.
            if (Act_OnChanged != null && itemIndex < Count)
            {
                Act_OnChanged(GetItem(itemIndex), dataForSync);
            }
        }
    }

    public partial class Sync_Equip
    {
        void OnChanged(SyncList<EquipInSlots>.Operation op, int itemIndex)
        {
            // The operation kind is ignored, so each change just reports the item now at
            // itemIndex.
            if (Act_OnChanged != null && itemIndex < Count)
            {
                Act_OnChanged(GetItem(itemIndex), dataForSync);
            }
        }
    }

    public partial class Sync_HeroState
    {
        void OnChanged(SyncList<HeroState>.Operation op, int itemIndex)
        {
            // Same guard as the other lists.
            if (Act_OnChanged != null && itemIndex < Count)
            {
                Act_OnChanged(GetItem(itemIndex), dataForSync);
            }
        }
    }
}
