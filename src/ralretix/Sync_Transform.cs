/*
 * Throttles transform syncing: at most once every 0.05 seconds it sends the tracked object's
 * position and rotation when they differ from the given reference.
 */
using UnityEngine;

namespace ralretix
{
    public class Sync_Transform
    {
        /// <summary>
        /// Earliest time of the next allowed commit; it starts at 0, so the first check can commit
        /// at once.
        /// </summary>
        float targetTime;
        float interval = 0.05f;

        public Sync_Transform()
        {

        }

        public void CommitWhenChanged(Vector3 playerPos, Quaternion playerRot, DataForSync dataForSync)
        {

            if (dataForSync.go_self != null && Time.time > targetTime)
            {
                Vector3 pos = dataForSync.go_self.transform.position;
                Quaternion rot = dataForSync.go_self.transform.rotation;
                // Despite their names, both flags are true when the values are close, so a commit
                // happens when the position is at least 0.005 units away or the rotation is more
                // than 1 degree off.
                bool posChanged = IsNearPos(pos, playerPos);
                bool rotChanged = IsNearRot(rot, playerRot);
                if (!posChanged || !rotChanged)
                {
                    dataForSync.CallCmd_CommitSelfTf(pos, rot);
                    // The wait only starts after a commit, so an unchanged transform is checked
                    // again the next frame.
                    targetTime = Time.time + interval;
                }
            }
        }

        bool IsNearPos(Vector3 pos1, Vector3 pos2)
        {
            // 0.000025 is 0.005 squared, which avoids a square root.
            return (pos1 - pos2).sqrMagnitude < 0.000025f;
        }

        bool IsNearRot(Quaternion q1, Quaternion q2)
        {
            return Quaternion.Angle(q1, q2) <= 1f; //如果是相同的
        }
    }
}
