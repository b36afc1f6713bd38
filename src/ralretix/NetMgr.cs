/*
 * Holds the static session flags for a networked game and maps scene objects to array indices,
 * which the commands sent through dataForSyncPlayer carry. Awake resets the local inventory and,
 * in a game or room, builds arrOther from four other-player slots followed by the enemies under
 * tfEnemyRoot. Start then reports the DataForSync count and initialises each one. Enemy indices
 * arrive through OnShowEnemy, and the Do_ methods turn a GameObject into its index in arrOther or
 * arrItems before sending the matching command.
 */
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using System;

namespace ralretix
{
    public class NetMgr : MonoBehaviour
    {
        public static NetMgr Instance { get; private set; }

        public static bool isHost =false;
        public static bool isInGameOrRoom = false;//开始游戏后显示固定的客户端们，或者房间显示生成怪物用
        public static int gameMode = 0; //pvp有不同模式。房主设定，创建房间时设置.
        public static string roomName = "room";
        public static string roomIp;
        public static int roomPort;
        public static bool isPrivateRoom;

        public static bool isEnterPlayingGame = false;
        public static bool gameAllowedInvade;

        /// <summary>
        /// Other-player objects not yet handed out, in the order goOther0, goOther1, goOther2,
        /// goOtherInvader.
        /// </summary>
        List<GameObject> listOthers;
        /// <summary>
        /// An invader gets goOtherInvader whenever the pool is not empty. Anyone else gets the
        /// first remaining entry, so goOtherInvader goes to a normal player once the three before
        /// it are taken. Returns null when the pool is empty.
        /// </summary>
        public GameObject GetOtherGamer(bool isInvader)
        {
            if (listOthers.Count > 0)
            {
                if (isInvader)
                {
                    listOthers.Remove(goOtherInvader);
                    return goOtherInvader;
                }
                else
                {
                    var ret = listOthers[0];
                    listOthers.RemoveAt(0);
                    return ret;
                }
            }
            return null;
        }

        public Action<int> Act_OnCheckGamerCount;

        //共5种 2主1入侵|3主
        public GameObject goPlayer;
        public GameObject goOther0, goOther1, goOther2,goOtherInvader;

        public GameObject[] arrItems;

        [HideInInspector]
        public GameObject[] arrOther;
        [Header("None in room")]
        public Transform tfEnemyRoot;
        /// <summary>
        /// FIFO of enemy indices waiting to be taken by Get_IndexNeedToAssign.
        /// </summary>
        List<int> listIndexNeedToAssign = new List<int>();
        /// <summary>
        /// Enemy indices shown so far; RecreateSyncObjs spawns these again.
        /// </summary>
        List<int> listEnemyIndex = new List<int>();
        [HideInInspector]
        public DataForSync dataForSyncPlayer;

        public static bool isNetGame;
        public static bool isLanGame;


        private void Awake()
        {
            Instance = this;

            isNetGame = true;

            listOthers = new List<GameObject> { goOther0, goOther1, goOther2, goOtherInvader };

            DealWithEquipAndItem();

            if (isInGameOrRoom)
            {
                var arrRoom = tfEnemyRoot.GetComponentsInChildren<EnemyContainer>();
                var listFor = new List<GameObject>();
                foreach (var item in arrRoom)
                {
                    listFor.AddRange(item.goEnemies);
                }

                // Slots 0–3 of arrOther are the other players and enemies follow from index 4, in
                // the order the containers are found and each container lists its enemies.
                int kOtherCount = 4;
                arrOther = new GameObject[listFor.Count + kOtherCount];
                arrOther[0] = goOther0;
                arrOther[1] = goOther1;
                arrOther[2] = goOther2;
                arrOther[3] = goOtherInvader;
                for (int i = kOtherCount; i < arrOther.Length; i++)
                {
                    arrOther[i] = listFor[i - kOtherCount];
                    // Lets the host report this enemy's destruction through OnDestroy_Other.
                    arrOther[i].AddComponent<OnDestroy_net>();
                }
                goOther0.SetActive(false);
                goOther1.SetActive(false);
                goOther2.SetActive(false);
                goOtherInvader.SetActive(false);
            }
            else
            {
                //不能为空 host that it creat enemy
                arrOther = new GameObject[1] { goOther0 };
            }
        }

        private void Start()
        {
            if (isInGameOrRoom)
            {
                // A handler on Act_OnCheckGamerCount must be attached before this Start runs to
                // receive the count of DataForSync objects.
                var arrSyncObj = FindObjectsOfType<DataForSync>();

                if (Act_OnCheckGamerCount != null)
                {
                    Act_OnCheckGamerCount(arrSyncObj.Length);
                }

                foreach (var item in arrSyncObj)
                {
                    item.InitFormRoomToGame();
                }
            }
           
        }

        //clear old
        public static void DealWithEquipAndItem()
        {
            // Resets the local inventory for a networked session. It keeps only bag equipment with
            // id above 6000000 and adds one clone of the first listAll entry with id 30001 under
            // id 3000101. It then empties all six dressed slots and dresses slot 3 with that
            // clone, which is null if no 30001 entry exists. Finally it clears owned items list 0,
            // zeroes every item count and clears listNewEquipId_lv.
            Equipment.listInBag = Equipment.listInBag.FindAll(e=> e.id > 6000000 );
            Equipment equip = null;
            //add new
            foreach (var item in Equipment.listAll)
            {
                if (item.id == 30001)
                {
                    equip = item.ClonePropertys(3000101);
                    Equipment.listInBag.Add(equip);
                    break;
                }
            }
            for (int i = 0; i < 6; i++)
            {
                Equipment.listDressed[i] = null;
            }
            Equipment.listDressed[3] = Equipment.listInBag.Find(x=>x.id== 3000101);

            Item.listItemsOwned[0].Clear();

            foreach (var item in Item.listAll)
            {
                item.count = 0;
            }

            Equipment.listNewEquipId_lv.Clear();
        }

        public void RecreateSyncObjs()
        {
            // Removals are collected first because removing from listEnemyIndex inside its own
            // foreach would throw.
            var listToRemove = new List<int>();
            foreach (var item in listEnemyIndex)
            {
                // Unity's overloaded == makes a destroyed enemy compare equal to null, so only
                // live enemies are spawned again.
                if (arrOther[item] != null)
                {
                    dataForSyncPlayer.CallCmd_SpawnEnemy(item);
                }
                else
                {
                    listToRemove.Add(item);
                }
            }
            //remove
            foreach (var item in listToRemove)
            {
                listEnemyIndex.Remove(item);
            }
        }

        /// <summary>
        /// Compares with Unity's == and returns the first match; logs an error and returns -1 when
        /// go is absent.
        /// </summary>
        public static int FindIndex(GameObject go, GameObject[] Arr)
        {
            for (int i = 0; i < Arr.Length; i++)
            {
                if (go == Arr[i])
                {
                    return i;
                }
            }
            Debug.LogError("not found go:" + go.name);
            return -1;
        }

        //删除一个显示一个，两个互不影响
        public int Get_IndexNeedToAssign()
        {
            // Takes the oldest index added by OnShowEnemy, or returns -1 when none is waiting.
            if (listIndexNeedToAssign.Count == 0)
            {
                return -1;
            }
            var ret = listIndexNeedToAssign[0];
            listIndexNeedToAssign.RemoveAt(0);
            return ret;
        }

        public void OnDestroy_Other(GameObject enemy)
        {
            int indexInArr = FindIndex(enemy, arrOther);
            // Index 0 (goOther0) and -1 (not found) send nothing; enemies start at index 4.
            if (indexInArr > 0 && dataForSyncPlayer != null)
            {
                dataForSyncPlayer.CallCmd_DestroyEnemy(indexInArr);
            }
        }

        public void OnShowEnemy(int index)
        {
            // The same index goes to both lists. Get_IndexNeedToAssign empties the queue, while
            // listEnemyIndex keeps the index for RecreateSyncObjs.
            listIndexNeedToAssign.Add(index);
            listEnemyIndex.Add(index);
        }

        public void CommitEquip()
        {
            // Commits an all-zero loadout with the main-hand flag set.
            dataForSyncPlayer.CallCmd_CommitEquip(new EquipInSlots(true, new int[9]));
        }

        public void Do_SpawnEnemy(GameObject enemy)
        {
            if (isHost == false)
            {
                Debug.LogError("only host can create enemy sync obj.");
                return;
            }

            int indexInArr = FindIndex(enemy, arrOther);
            // Rejects index 0 and a missing object, as OnDestroy_Other does.
            if (indexInArr > 0)
            {
                dataForSyncPlayer.CallCmd_SpawnEnemy(indexInArr);
            }
        }

        public void Do_HitEnemy(GameObject go, HeroState state, Vector3 backDistance)
        {
            int indexInArr = FindIndex(go, arrOther);
            // The index is sent as found, without the range check the other Do_ methods make.
            dataForSyncPlayer.CallCmd_TargetBeHit(indexInArr, state, backDistance);
        }

        public void Do_OpenDoor(GameObject go)
        {
            int indexInArr = FindIndex(go, arrItems);
            // Door indices come from arrItems, where index 0 is a valid door.
            if (indexInArr >= 0)
            {
                dataForSyncPlayer.CallCmd_OpenDoor(indexInArr);
            }
        }
        public void Do_CloseDoor(GameObject go)
        {
            int indexInArr = FindIndex(go, arrItems);
            if (indexInArr >= 0)
            {
                dataForSyncPlayer.CallCmd_CloseDoor(indexInArr);
            }
        }

        public void Do_SwtichDoor(GameObject go)
        {
            int indexInArr = FindIndex(go, arrItems);
            if (indexInArr >= 0)
            {
                dataForSyncPlayer.CallCmd_SwitchDoor(indexInArr);
            }
        }
    }

    public class OnDestroy_net : MonoBehaviour
    {
        private void OnDestroy()
        {
            // Only the host reports, and NetMgr.Instance must exist when the enemy is destroyed.
            if (NetMgr.isHost)
            {
                NetMgr.Instance.OnDestroy_Other(gameObject);
            }
        }
    }
}
