/*
 * A puzzle block keeps the grid indexes of its top or left cell and converts between those indexes
 * and a centred local position. Clicking it selects it in the running HuaRongDao.
 */
using System;
using UnityEngine;

namespace ralretix {
    [Serializable]
    public class OneBlock : MonoBehaviour {
        public bool isHorV;
        public int length;
        public bool isHero;
        [Header("calc auto")]
        public int indexX;
        public int indexY;

        void Start() {
            // OnMouseDown only fires with a collider, so one is added if missing.
            if (GetComponent<BoxCollider>() == null) {
                gameObject.AddComponent<BoxCollider>();
            }
        }

        private void OnMouseDown() {
            HuaRongDao.Instance.OnMouseClickBlock(this);
        }

        private float GetOffset() {
            return (length - 1) * 0.5f;//例2, 居中就用(length-1)*0.5
        }
        public Vector3 Index2Pos() {
            var _y = indexY;
            var _x = indexX;
            float offset = GetOffset();
            var pos = Vector3.zero;
            // Centres the block along its axis: horizontal length 2 at (1,2) gives (1.5,-2), and
            // vertical length 3 at (4,0) gives (4,-1).
            pos.x = _x + (isHorV ? offset : 0f);
            pos.y = -(_y + (!isHorV ? offset : 0f));

            return pos;
        }

        public void AlignPosAndScale(bool calcIndex = true) {
            var pos = transform.position;
            pos.z = 0;
            float offset = GetOffset();
            if (isHorV) {
                pos.x -= offset;
                var _x = Mathf.RoundToInt(pos.x);
                pos.x = _x + offset;
                var _y = Mathf.RoundToInt(pos.y);
                pos.y = _y;
                if (calcIndex) {
                    this.indexX = _x;
                    this.indexY = -_y;
                }
            }
            else {
                // The reverse of Index2Pos: vertical length 2 at y -1.5 shifts to -2, rounds to
                // -2, recentres at -1.5 and gives indexY 2-2+1 = 1, the top cell.
                pos.y -= offset;
                var _y = Mathf.RoundToInt(pos.y);
                pos.y = _y + offset;
                var _x = Mathf.RoundToInt(pos.x);
                pos.x = _x;

                if (calcIndex) {
                    this.indexX = _x;
                    this.indexY = -_y - length + 1;
                }
            }
            transform.localPosition = pos;

            // Length stretches the axis the block lies along; the other axes stay at 1.
            var scale = Vector3.one;
            if (isHorV) {
                scale.x = length;
            }
            else {
                scale.y = length;
            }
            transform.localScale = scale;
        }

    }

    [Serializable]
    public class BlockData {
        public bool isHorV;
        public int length;
        public bool isHero;

        public int indexX, indexY;
    }
}
