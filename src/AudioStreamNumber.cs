/*
 * Wraps one public integer field, which the constructor sets to zero.
 */
using UnityEngine;
using UnityEngine.Audio;




public class AudioStreamNumber
{
	public int AudioStreams;
	
	public AudioStreamNumber(){
		AudioStreams = 0;
	}
}
