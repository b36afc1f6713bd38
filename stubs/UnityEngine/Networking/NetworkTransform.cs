// Stand-in for the Unity engine: UNET NetworkTransform (a networked object's position and rotation, from the client that owns it through the server to the other clients).
namespace UnityEngine.Networking
{
    /// <summary>
    /// On a networked prefab: the client that owns the object (its player, or one given authority)
    /// sends the object's position and rotation to the server at most every sendInterval; the
    /// server's object takes them and, as with a sync var, sends them on to the other clients.
    /// </summary>
    public class NetworkTransform : NetworkBehaviour
    {
        const int kCmdSendTransform = 1314148687;

        public float sendInterval = 0.1f;
        float nextSend;
        Vector3 sentPosition, servedPosition;
        Quaternion sentRotation, servedRotation;

        static NetworkTransform()
        {
            RegisterCommandDelegate(typeof(NetworkTransform), kCmdSendTransform, InvokeCmdSendTransform);
        }

        static void InvokeCmdSendTransform(NetworkBehaviour obj, NetworkReader reader)
        {
            obj.transform.position = reader.ReadVector3();
            obj.transform.rotation = reader.ReadQuaternion();
        }

        void Update()
        {
            if (isServer || !hasAuthority && !isLocalPlayer || Time.time < nextSend) return;
            if (transform.position == sentPosition && transform.rotation == sentRotation) return;
            nextSend = Time.time + sendInterval;
            sentPosition = transform.position;
            sentRotation = transform.rotation;
            var writer = new NetworkWriter();
            writer.Write(sentPosition);
            writer.Write(sentRotation);
            SendCommandInternal(kCmdSendTransform, writer, "SendTransform");
        }

        public override bool OnSerialize(NetworkWriter writer, bool initialState)
        {
            writer.Write(transform.position);
            writer.Write(transform.rotation);
            if (initialState) return true;
            bool changed = transform.position != servedPosition || transform.rotation != servedRotation;
            servedPosition = transform.position;
            servedRotation = transform.rotation;
            return changed;
        }

        public override void OnDeserialize(NetworkReader reader, bool initialState)
        {
            Vector3 position = reader.ReadVector3();
            Quaternion rotation = reader.ReadQuaternion();
            if (isServer || hasAuthority || isLocalPlayer) return;
            transform.position = position;
            transform.rotation = rotation;
        }
    }
}
