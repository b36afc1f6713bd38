/*
 * Runs a button menu with one selected index. The highlight image is placed on the selected
 * button, each button's Animator gets a Highlighted or Normal trigger, and label colours are set,
 * with indices returned by GetNotActiveIndex drawn grey. OnPointerInter changes the selection and
 * plays the up/down sound. Enabling the menu resets Time.timeScale to 1 and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace ralretix
{
    public class UI_Btns : MonoBehaviour
    {
        public Transform btnsRoot;
        public Image imgBtnSelected;
        /// <summary>
        /// Index into btns, which holds every Button under btnsRoot in hierarchy order, so it must
        /// be below btns.Length.
        /// </summary>
        public int indexSelected;  
        public int[] indexNotEnabled;

        private Button[] btns;

        void Awake()
        {
            // Collected once in Awake, so buttons added later are not part of the menu.
            btns = btnsRoot.GetComponentsInChildren<Button>();
        }

        void OnEnable()
        {
            // Restores normal time scale whenever the menu is shown.
            Time.timeScale = 1;
            SetImageEnable();
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }

        void OnSelected()
        {
            SetImageEnable();
            if (SoundMgr.Instance)
            {
                SoundMgr.Instance.Play_UpDown();
            }
        }

        public void OnPointerInter(int index)
        {
            // Re-entering the already selected button does nothing, so the sound does not repeat.
            if (indexSelected != index)
            {
                indexSelected = index;
                OnSelected();
            }
        }

        void SetImageEnable()
        {
            // By value, disEnable is plain white and enable is 0.3 grey.
            Color disEnable = new Color(1, 1, 1, 1);
            Color enable = new Color(.3f, .3f, .3f, 1);
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;

            for (int i = 0; i < btns.Length; i++)
            {
                Animator animator = btns[i].GetComponent<Animator>();
                // Highlighted,Normal
                if (animator)
                {
                    animator.SetTrigger(i == indexSelected ? "Highlighted" : "Normal");
                }

                // Queried once per button, so an override is called btns.Length times per redraw.
                List<int> notActiveIndex = GetNotActiveIndex();
                bool noEnabled = notActiveIndex != null && notActiveIndex.Contains(i);
                Text text = btns[i].GetComponentInChildren<Text>();
                // Listed indices are grey whether selected or not; all other labels are white.
                text.color = i == indexSelected ? (noEnabled ? enable : Color.white) : (noEnabled ? enable : disEnable);
            }
        }

        /// <summary>
        /// Overridable so subclasses can compute the disabled set; null means none are disabled.
        /// </summary>
        protected virtual List<int> GetNotActiveIndex()
        {
            if (indexNotEnabled == null || indexNotEnabled.Length == 0)
            {
                return null;
            }
            return new List<int>(indexNotEnabled);
        }
    }
}
