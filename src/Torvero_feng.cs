/*
 * Turns two sets of particle effects on and off together: lizistart plays each lizi1
 * ParticleSystem that is not already playing and enables emission on each non-null lizi2
 * ParticleEmitter, and lizistop stops or disables them.
 */
using UnityEngine;

public class Torvero_feng : MonoBehaviour {
    public GameObject[] lizi1;
    public GameObject[] lizi2;
    public Torvero_feng() {
    }
    void Start() {
    }
    void Update() {
    }
    public void lizistart() {
        for (int i = 0; i < lizi1.Length; i++) {
            // The isPlaying check keeps a running system from being restarted.
            if (!lizi1[i].GetComponent<ParticleSystem>().isPlaying) {
                lizi1[i].GetComponent<ParticleSystem>().Play();
            }
        }
        for (int i = 0; i < lizi2.Length; i++) {
            if (lizi2[i] != null) {
                lizi2[i].GetComponent<ParticleEmitter>().emit = true;
            }
        }
    }
    public void lizistop() {
        for (int i = 0; i < lizi1.Length; i++) {
            lizi1[i].GetComponent<ParticleSystem>().Stop();
        }
        for (int i = 0; i < lizi2.Length; i++) {
            if (lizi2[i] != null) {
                lizi2[i].GetComponent<ParticleEmitter>().emit = false;
            }
        }
    }
}
