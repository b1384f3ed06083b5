/*
 * Loads asset bundles from Util.DataPath synchronously and caches them by name in bundles.
 * Dependencies load first, using the manifest read in Initialize. LoadAsset lowercases names, and
 * LoadAssetBundle appends ".unity3d", reads the file and recursively loads dependencies not yet
 * recorded in loadedName. LoadDataFromAB maps a "folder/file" path to a bundle named after the
 * folder, with a fallback bundle. bundles is created in Initialize; until then, LoadAssetBundle's
 * lookup throws inside its try block and it returns null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class ResourceManager : Manager
    {
        private AssetBundleManifest manifest = null;
        private AssetBundle shared = null;
        private AssetBundle assetbundle = null;
        /// <summary>
        /// Keys are lowercase bundle names ending in ".unity3d".
        /// </summary>
        public Dictionary<string, AssetBundle> bundles;

        /// <summary>
        /// Variant priority list used by RemapVariantName. It is empty, so no variant ever matches
        /// and dependency names pass through unchanged.
        /// </summary>
        private string[] m_Variants = new string[] { };

        /// <summary>
        /// Static, so it is shared by all instances. Every LoadAssetBundle request is recorded
        /// here, and only clearAllLoadedName (also run by Initialize) empties it.
        /// </summary>
        private static List<string> loadedName = new List<string>();


        void Awake()
        {

        }

        /// <summary>
        /// Unloads and resets the bundle cache. If the manifest bundle file is absent, it returns
        /// with manifest null, and later loads log an error and skip dependencies.
        /// </summary>
        public void Initialize()
        {
            // Unload(false) keeps assets already loaded from the dropped bundles; all load again.
            UnloadBundles();
            clearAllLoadedName();
            bundles = new Dictionary<string, AssetBundle>();

            // The manifest bundle is the file named StreamingAssets in the data folder, and it
            // holds the AssetBundleManifest.
            string assetPath = Util.DataPath + "StreamingAssets";
            if (!File.Exists(assetPath))
            {
                return;
            }
            if (assetbundle != null)
            {
                assetbundle.Unload(true);
                assetbundle = null;
            }
            assetbundle = AssetBundle.LoadFromFile(assetPath);
            manifest = assetbundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
        }

        public Texture2D LoadTexture2DFromAB(string imageName)
        {
            return LoadDataFromAB<Texture2D>(imageName);
        }

        public Texture LoadTextureFromAB(string imageName)
        {
            return LoadDataFromAB<Texture>(imageName);
        }

        public Sprite LoadSpriteFromAB(string imageName)
        {

            return LoadDataFromAB<Sprite>(imageName);

        }


        public GameObject LoadGameObject2DFromAB(string fileName)
        {
            return LoadDataFromAB<GameObject>(fileName);

        }
        /// <summary>
        /// 从assetBundle中加载资源
        /// </summary>
        /// <param name="fileName">AssetBundle中的文件名</param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T LoadDataFromAB<T>(string fileName) where T : UnityEngine.Object
        {
            // Example: "ui/icon.png" gives folder "ui" and asset "Assets/Resources/ui/icon.png".
            // If that is not found, it tries bundle "ui_res" with "Assets/Resources1/ui/icon.png".
            // A leading "/" returns null. A name without "/" gives index -1, and Substring throws.
            int pathIndex = fileName.IndexOf("/");
            if (pathIndex == 0)
                return null;
            string folder = fileName.Substring(0, pathIndex);
            T assets = LoadAsset<T>(folder, "Assets/Resources/" + fileName);
            if (assets == null)
                assets = LoadAsset<T>(folder + "_res", "Assets/Resources1/" + fileName);
            return assets;
        }


        public T LoadAsset<T>(string abname, string assetname) where T : UnityEngine.Object
        {
            abname = abname.ToLower();

            AssetBundle bundle = LoadAssetBundle(abname);
            if (bundle == null)
            {
                return null;
            }

            // Asset names are matched in lowercase, just as bundle names are.
            T prefab = bundle.LoadAsset<T>(assetname.ToLower());

            return prefab;
        }

        public void LoadPrefab(string abName, string[] assetNames, LuaFunction func)
        {
            abName = abName.ToLower();
            List<UnityEngine.Object> result = new List<UnityEngine.Object>();
            for (int i = 0; i < assetNames.Length; i++)
            {
                UnityEngine.Object go = LoadAsset<UnityEngine.Object>(abName, assetNames[i]);
                if (go != null) result.Add(go);
            }
            // Missing assets are skipped, so the array passed to Lua can be shorter than
            // assetNames and its positions may not line up with them.
            if (func != null) func.Call((object)result.ToArray());
        }

        public void clearAllLoadedName()
        {
            loadedName.Clear();
        }

        public void unLoadAssetBundle(string[] abnames)
        {
            for (int i = 0; i < abnames.Length; i++)
            {
                // Unload(false) keeps assets already loaded from the bundle. No suffix is added
                // here, so names must be exact keys including ".unity3d", and a name that is not
                // cached throws.
                bundles[abnames[i]].Unload(false);
                bundles.Remove(abnames[i]);
            }
        }

        /// <summary>
        /// 载入AssetBundle
        /// </summary>
        /// <param name="abname"></param>
        /// <returns></returns>

        public AssetBundle LoadAssetBundle(string abname)
        {
            // The name is recorded before the suffix is appended, so recorded names may lack
            // ".unity3d". It is recorded even when the bundle is already cached or loading fails.
            loadedName.Add(abname);
            try
            {
                if (!abname.EndsWith(".unity3d"))
                {
                    abname += ".unity3d";
                }
                AssetBundle bundle = null;
                if (!bundles.ContainsKey(abname))
                {

                    string uri = Util.DataPath + abname;
                    Debug.LogWarning("LoadFile::>> " + uri);
                    // Dependencies load before the bundle itself. Any exception, such as a missing
                    // file, is swallowed and null returned. A null result from LoadFromMemory is
                    // still cached under the name.
                    LoadDependencies(abname);
                    byte[] stream = File.ReadAllBytes(uri);
                    bundle = AssetBundle.LoadFromMemory(stream); //关联数据的素材绑定
                    bundles.Add(abname, bundle);
                }
                else
                {
                    bundles.TryGetValue(abname, out bundle);
                }
                return bundle;
            }
            catch (Exception)
            {
            }
            return null;
        }

        private void LoadDependencies(string name)
        {
            if (manifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return;
            }
            // Get dependecies from the AssetBundleManifest object..
            string[] dependencies = manifest.GetAllDependencies(name);
            if (dependencies.Length == 0) return;
            for (int i = 0; i < dependencies.Length; i++)
                dependencies[i] = RemapVariantName(dependencies[i]);
            // Record and load all dependencies.
            for (int i = 0; i < dependencies.Length; i++)
            {
                // Skipping names already in loadedName also stops endless recursion between
                // bundles that depend on each other.
                if (loadedName.Contains(dependencies[i]))
                    continue;
                LoadAssetBundle(dependencies[i]);
            }
        }

        // Remaps the asset bundle name to the best fitting asset bundle variant.
        private string RemapVariantName(string assetBundleName)
        {
            string[] bundlesWithVariant = manifest.GetAllAssetBundlesWithVariant();

            // Bundles without a variant are used as they are
            if (System.Array.IndexOf(bundlesWithVariant, assetBundleName) < 0)
                return assetBundleName;

            // Get base bundle name
            string baseName = assetBundleName.Split('.')[0];

            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (int i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                string curBaseName = curSplit[0];
                string curVariant = curSplit[1];

                if (curBaseName != baseName)
                    continue;

                int found = System.Array.IndexOf(m_Variants, curVariant);

                // A lower index in m_Variants means a better fit, so the earliest listed variant
                // wins.
                if (found != -1 && found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }

            if (bestFitIndex != -1)
            {
                return bundlesWithVariant[bestFitIndex];
            }
            else
            {
                return assetBundleName;
            }
        }

        /// <summary>
        /// Unloads every cached bundle, keeping the assets already loaded from them.
        /// </summary>
        private void UnloadBundles()
        {
            if (bundles == null) return;
            foreach (AssetBundle ab in bundles.Values)
            {
                if (ab != null) ab.Unload(false);
            }
        }

        void OnDestroy()
        {
            // The manifest bundle and shared are unloaded with true, which also destroys objects
            // loaded from them. Cached bundles keep their assets.
            if (shared != null) shared.Unload(true);
            if (assetbundle != null) assetbundle.Unload(true);
            UnloadBundles();
            manifest = null;
            Debug.Log("~ResourceManager was destroy!");
        }
    }
}
