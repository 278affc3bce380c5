// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// A "download" reads a local file at once. An existing file is a bundle whose main asset is a TextAsset with the
// file's text; a missing file is missing art: the bundle's main asset is a blank placeholder GameObject.
using System.IO;

namespace UnityEngine
{
    public sealed class WWW
    {
        readonly string m_Path;
        readonly string m_Text;
        AssetBundle m_Bundle;

        public WWW(string url)
        {
            m_Path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            if (File.Exists(m_Path)) m_Text = File.ReadAllText(m_Path);
        }

        public bool isDone { get { return true; } }
        public string error { get { return null; } }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_Bundle is null)
                {
                    string name = Path.GetFileNameWithoutExtension(m_Path);
                    m_Bundle = new AssetBundle { name = name };
                    if (m_Text != null)
                        m_Bundle.mainAsset = new TextAsset { name = name, text = m_Text };
                    else
                        m_Bundle.mainAsset = Player.MakeAssetPlaceholder(name);
                }
                return m_Bundle;
            }
        }
    }

    public sealed class AssetBundle : Object
    {
        public Object mainAsset;

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && mainAsset) Player.DestroyNow(mainAsset);
        }
    }
}
