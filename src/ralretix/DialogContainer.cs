/*
 * Component that pairs each line of its dialog XML with a voice clip. The table is built lazily on
 * the first read of DicIdAudio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

namespace ralretix
{
    public class DialogContainer : MonoBehaviour
    {
        public TextAsset xml;
        public AudioClip[] arrAudios;

        Dictionary<int, List<DialogAudio>> dicIdAudio;
        public Dictionary<int, List<DialogAudio>> DicIdAudio
        {
            get
            {
                if (dicIdAudio == null)
                {
                    Array2Dic();
                }
                return dicIdAudio;
            }
        }

        /// <summary>
        /// Clips are consumed in one running order: ids ascending, then lines in document order.
        /// Example: id 2 with three lines and id 5 with one line take clips 0–2 and clip 3.
        /// arrAudios must hold at least as many clips as there are lines, or indexing throws.
        /// </summary>
        void Array2Dic()
        {
            var dic = DialogForMirovio.ReadXML(new StringBuilder(xml.text));    //所有的dialog

            List<int> list_id = new List<int>();    //取出所有的key
            foreach (int id in dic.Keys)
            {
                list_id.Add(id);
            }
            list_id.Sort();

            dicIdAudio = new Dictionary<int, List<DialogAudio>>(); 
            int index = 0;      //index标记arrAudios的指针。
            foreach (int id in list_id)
            {
                List<DialogAudio> list_temp = new List<DialogAudio>();
                for (int i = 0; i < dic[id].Count; i++)
                {
                    list_temp.Add(new DialogAudio() {
                        txt = dic[id][i],
                        audioClip = arrAudios[index],     //用index取clip
                    });
                    index++;
                }
                dicIdAudio.Add(id, list_temp);
            }

        }

    }
}
