// Stand-in for the Unity engine: renderers, mesh filters, meshes and 3D text (they hold their state; nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        Material[] instances;

        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; } = true;

        public Material sharedMaterial
        {
            get => shared.Length > 0 ? shared[0] : null;
            set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; instances = null; }
        }

        // Like Unity, reading material(s) gives this renderer its own copies of the shared materials.
        public Material material
        {
            get { var m = Instances(); return m.Length > 0 ? m[0] : null; }
            set { sharedMaterial = value; instances = (Material[])shared.Clone(); }
        }

        public Material[] materials
        {
            get => (Material[])Instances().Clone();
            set { shared = value == null ? new Material[0] : (Material[])value.Clone(); instances = (Material[])shared.Clone(); }
        }

        Material[] Instances()
        {
            if (shared.Length == 0) shared = new Material[] { new Material { name = "Default-Material" } };
            if (instances == null || instances.Length != shared.Length)
            {
                instances = new Material[shared.Length];
                for (int i = 0; i < shared.Length; i++)
                    instances[i] = shared[i] == null ? null : new Material(shared[i]) { name = shared[i].name + " (Instance)" };
            }
            return instances;
        }

        // A copy uses the original's materials as its shared ones (its own copies are made when first read).
        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            var o = (Renderer)original;
            shared = (Material[])(o.instances ?? o.shared).Clone();
            instances = null;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class TrailRenderer : Renderer { }

    public class MeshFilter : Component
    {
        Mesh shared, own;

        // Like Unity, reading mesh gives this filter its own copy of the mesh it was given.
        public Mesh mesh
        {
            get
            {
                if (own == null) own = shared == null ? new Mesh() : shared.Copy();
                return own;
            }
            set { own = value; shared = value; }
        }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            var o = (MeshFilter)original;
            shared = o.own ?? o.shared;
            own = null;
        }
    }

    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Color[] cols = new Color[0];

        public Vector3[] vertices { get => (Vector3[])verts.Clone(); set => verts = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        public Color[] colors { get => (Color[])cols.Clone(); set => cols = value == null ? new Color[0] : (Color[])value.Clone(); }
        /// <summary>
        /// This stub does nothing here and holds no normals, unlike Unity, which recalculates the
        /// mesh's normals from its triangles and vertices.
        /// </summary>
        public void RecalculateNormals() { }

        internal Mesh Copy() => new Mesh { name = name, verts = (Vector3[])verts.Clone(), cols = (Color[])cols.Clone() };
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.Rendering
{
    public enum ReflectionProbeMode { Baked, Realtime, Custom }
    public enum ReflectionProbeRefreshMode { OnAwake, EveryFrame, ViaScripting }
}
