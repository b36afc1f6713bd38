/*
 * Wraps a single push-to-talk recording: it subscribes its own callback, records to a numbered
 * .silk file, passes the result (or -1 with an empty path if starting fails) to the caller's
 * handler, and then unsubscribes.
 */
using TencentMobileGaming;

class AudioRecordDelegateImpl
{
    /// <summary>
    /// Shared across instances and incremented per start(), so the paths run 0.silk, 1.silk and so
    /// on.
    /// </summary>
    private static int sUid = 0;
    private QAVRecordFileCompleteCallback mHandler;
    private QAVRecordFileCompleteCallback mInnerHandler;
    public AudioRecordDelegateImpl(QAVRecordFileCompleteCallback handler)
    {
        mHandler = handler;
        // Kept in a field so the same delegate instance can later be removed from the event.
        mInnerHandler = new QAVRecordFileCompleteCallback((code, filePath) => {
            innerHandlerImpl(code, filePath);
        });
        ITMGContext.GetInstance().GetPttCtrl().OnRecordFileComplete += mInnerHandler;
    }

    public void start()
    {
        string path = UnityEngine.Application.persistentDataPath + string.Format("/{0}.silk", sUid++);
        int code = ITMGContext.GetInstance().GetPttCtrl().StartRecording(path);
        if (code != 0)
        {
            innerHandlerImpl(-1, string.Empty);
        }
    }

    private void innerHandlerImpl(int code, string filePath)
    {
        if (mHandler != null)
            mHandler(code, filePath);
        // After the first result this instance stops receiving completions.
        ITMGContext.GetInstance().GetPttCtrl().OnRecordFileComplete -= mInnerHandler;
    }
}
