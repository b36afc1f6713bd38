/*
 * A debug harness for stopping a coroutine after a timeout. The on-screen button starts TestCoro
 * plus a TimeoutDispose watcher, which after five seconds stops TestCoro if isBlock is still set.
 * TestCoro clears the flag after about three seconds, so normally the watcher only logs.
 */
using System.Collections;
using UnityEngine;

namespace ralretix
{
    public class Test0 : MonoBehaviour
    {
        bool isBlock;
        void OnGUI()
        {
            if (GUILayout.Button("start Coro"))
            {
                var coro = StartCoroutine(TestCoro());
                StartCoroutine(TimeoutDispose(coro, 5));
            }
        }

        IEnumerator TestCoro()
        {
            isBlock = true;
            for (int i = 0; i < 3; i++)
            {
                print(i);
                yield return new WaitForSeconds(1);
            }
            isBlock = false;
        }

        IEnumerator TimeoutDispose(Coroutine coro, float timeout)
        {
            yield return new WaitForSeconds(timeout);
            if (isBlock)
            {
                Debug.LogWarning("isBlocking! so to stop it.");
                StopCoroutine(coro);
            }
            else
            {
                Debug.Log("not blocking.so do nothing.");
            }
        }
    }
}
