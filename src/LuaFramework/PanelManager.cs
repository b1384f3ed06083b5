/*
 * Creates UI panels from asset-bundle prefabs under the object tagged GuiCamera, and attaches a
 * LuaBehaviour so Lua can drive them. Parent finds that object on first access and caches its
 * transform.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class PanelManager : Manager
    {
        private Transform parent;
        private Transform Parent
        {
            get
            {
                // The tag search repeats on every access until an object with the tag exists.
                if (parent == null)
                {
                    GameObject go = GameObject.FindWithTag("GuiCamera");
                    if (go != null) parent = go.transform;
                }
                return parent;
            }
        }

        /// <summary>
        /// 创建面板
        /// </summary>
        public void CreatePanel(string name, LuaFunction func = null)
        {
            // For name "Login", the bundle "Login" is asked for the asset "LoginPanel". The
            // instance gets that same name, which the duplicate-child check depends on.
            string assetName = name + "Panel";
            GameObject go = ResManager.LoadAsset<GameObject>(name, assetName);
            // Nothing is created if the asset is missing or Parent already has a child called
            // assetName.
            if (Parent.FindChild(assetName) != null || go == null) return;
            GameObject pan = GameObject.Instantiate(go);
            pan.name = assetName;
            pan.layer = LayerMask.NameToLayer("Default");
            pan.transform.SetParent(Parent);
            pan.transform.localScale = Vector3.one;
            pan.transform.localPosition = Vector3.zero;
            pan.AddComponent<LuaBehaviour>();
            // The callback runs after the panel is parented, reset in scale and position, and
            // given its LuaBehaviour.
            if (func != null) func.Call(pan);
            Debug.LogWarning("CreatePanel::>> " + name + " " + go);
        }


    }
}
