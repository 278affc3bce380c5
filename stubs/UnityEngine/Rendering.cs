// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// Nothing is drawn: renderers, materials and cameras only hold the values the game sets and reads.

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_SharedMaterial;
        bool m_Instanced;

        public Material sharedMaterial
        {
            get { return m_SharedMaterial; }
            set { m_SharedMaterial = value; m_Instanced = false; }
        }

        // Like Unity: the first use makes this renderer's own copy of the shared material.
        public Material material
        {
            get
            {
                if (!m_Instanced || !m_SharedMaterial)
                {
                    var own = new Material();
                    if (m_SharedMaterial)
                    {
                        own.color = m_SharedMaterial.color;
                        own.name = m_SharedMaterial.name + " (Instance)";
                    }
                    m_SharedMaterial = own;
                    m_Instanced = true;
                }
                return m_SharedMaterial;
            }
            set { m_SharedMaterial = value; m_Instanced = true; }
        }
    }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class TextAsset : Object
    {
        public string text = "";
    }

    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_Done = true }; }
    }
}
