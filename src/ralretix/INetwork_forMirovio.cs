using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// What DataForSync asks of the game side of a network game (Network_forMirovio): read the
    /// local hero's and enemies' state for sending, and apply what arrives.
    /// </summary>
    public interface INetwork_forMirovio
    {
        void On_HeroState_Changed(HeroState state, DataForSync d);
        HeroState Get_HeroState(DataForSync d);
        AnimInfo Get_AnimInfo(DataForSync d);
        void Refresh_AnimInfo(AnimInfo info, DataForSync d);
        void On_Equip_Changed(EquipInSlots animInfo, DataForSync d);
        EquipInSlots Get_EquipSlots(DataForSync d);
        float Get_Life(DataForSync d);
        void Refresh_Life(float life, DataForSync d);
        void OnDestroyEnemy(int index);
        void UpdatOtherTf(DataForSync dataForSync);
        bool Get_IsOnGround(int index);
        void Refresh_IsOnGround(bool isOnGround, int index);
        void OpenDoor(int index);
        void CloseDoor(int index);
        void SwitchDoor(int index, bool newState);
        void OnAllClientLoadedGameScene();
        void EnemyBeHit(int index, HeroState state, Vector3 backDistance);
        void OnOtherQuit(GameObject go);
    }
}
