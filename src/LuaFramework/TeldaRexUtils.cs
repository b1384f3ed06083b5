/*
 * Loads Unity assets by name for Lua callers. It tries Resources first when
 * AppConst.MustBundleMode is off, and otherwise, or on a Resources miss, goes through the resource
 * manager's asset bundles. Sprites, textures and prefabs are memoised in the single static
 * gameItemsCache, which mixes several key kinds: texture objects, plain names and name plus
 * "sprite". Audio clips and materials bypass the cache, and clearCache empties every entry at
 * once.
 */
using UnityEngine;
using LuaInterface;
using UnityEngine.UI;
using System.Collections.Generic;

namespace LuaFramework
{
    public class TeldaRexUtils
    {
        #region single
        /// <summary>
        /// Shared by all getters; getTextureByName and getTexture2DByName use the same name key, so
        /// whichever loads a name first supplies the cached object for both.
        /// </summary>
        static public Dictionary<object, object> gameItemsCache = new Dictionary<object, object>();

		/// <summary>
		/// Creates one sprite per texture, covering the whole texture with a centred pivot and
		/// keyed by the texture object itself, so later calls reuse it.
		/// </summary>
		static public Sprite getSpriteByTexture(Texture2D texture)
		{
			Sprite sprite = null;
			if (gameItemsCache.ContainsKey(texture))
			{
				return (Sprite)gameItemsCache[texture];
			}
			else
			{
				Vector2 pivot = new Vector2(0.5f, 0.5f); //多加一个图的轴点
				sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), pivot); //texture转sprite
				gameItemsCache[texture] = sprite;
				return sprite;
			}
		}

        static public Sprite getSpriteByName(string name)
        {

            // The suffix keeps the sprite entry apart from a texture cached under the bare name.
            string key = name + "sprite";

            Sprite sprite = null;

            if (gameItemsCache.ContainsKey(key))
            {
                return (Sprite)gameItemsCache[key];
            }
            else
            {
                if (!AppConst.MustBundleMode)
                {
                    // The extension is dropped because Resources.Load takes a path without it; a
                    // sprite found here is returned without being cached.
                    sprite = Resources.Load<Sprite>(name.Replace(".png", string.Empty).Replace(".jpg", string.Empty));
                    if (sprite != null)
                    {
                        return sprite;
                    }
                }
                // Reached in bundle mode or after a Resources miss, with the name passed including
                // its extension. Null results are not cached, so a missing asset is looked up
                // again on every call.
                sprite = LuaHelper.GetResManager().LoadSpriteFromAB(name);
                if (sprite != null)
                {
                    gameItemsCache[key] = sprite;
                    return sprite;
                }
                return sprite;
            }
        }

        static public Texture2D getTexture2DByName(string name)
        {
            if (gameItemsCache.ContainsKey(name))
            {
                return (Texture2D)gameItemsCache[name];
            }
            else
            {
                Texture2D texture = null;
                if (!AppConst.MustBundleMode)
                {
                    texture = Resources.Load<Texture2D>(name.Replace(".png", string.Empty).Replace(".jpg", string.Empty));
                    if (texture != null)
                    {
                        gameItemsCache[name] = texture;
                        return texture;
                    }
                }
                texture = LuaHelper.GetResManager().LoadTexture2DFromAB(name);
                if (texture != null)
                {
                    gameItemsCache[name] = texture;
                    return texture;
                }
                return texture;
            }
        }

        static public Texture getTextureByName(string name)
        {
            if (gameItemsCache.ContainsKey(name))
            {
                return (Texture)gameItemsCache[name];
            }
            else
            {
                Texture texture = null;
                if (!AppConst.MustBundleMode)
                {
                    texture = Resources.Load<Texture>(name.Replace(".png", string.Empty).Replace(".jpg", string.Empty));
                    if (texture != null)
                    {
                        gameItemsCache[name] = texture;
                        return texture;
                    }
                }
                // The bundle lookup uses the Texture2D loader, and its result is returned as the
                // base Texture type.
                texture = LuaHelper.GetResManager().LoadTexture2DFromAB(name);
                if (texture != null)
                {
                    gameItemsCache[name] = texture;
                    return texture;
                }
                return texture;
            }
        }

        static public GameObject getPrefabByName(string name, bool canResources = false)
        {
            if (gameItemsCache.ContainsKey(name))
            {
                return (GameObject)gameItemsCache[name];
            }
            else
            {
                GameObject obj = null;
                // canResources lets a caller use Resources even in bundle mode.
                if (!AppConst.MustBundleMode || canResources)
                {
                    obj = Resources.Load<GameObject>(name.Replace(".prefab", string.Empty));
                    if (obj != null)
                    {
                        gameItemsCache[name] = obj;
                        return obj;
                    }
                }
                obj = LuaHelper.GetResManager().LoadGameObject2DFromAB(name);
                if (obj != null)
                {
                    gameItemsCache[name] = obj;
                    return obj;
                }
                return obj;
            }
        }

        /// <summary>
        /// Unlike the getters above, this one never reads the cache; a bundle hit is stored under
        /// name, but a Resources hit is not.
        /// </summary>
        static public Spine.Unity.SkeletonDataAsset getSkeletonDataByName(string name)
        {
            Spine.Unity.SkeletonDataAsset obj = null;
            if (!AppConst.MustBundleMode)
            {
                obj = Resources.Load<Spine.Unity.SkeletonDataAsset>(name.Replace(".asset", string.Empty));
                if (obj != null)
                {
                    return obj;
                }
            }

            Spine.Unity.SkeletonDataAsset node = LuaHelper.GetResManager().LoadDataFromAB<Spine.Unity.SkeletonDataAsset>(name);

            if (node != null)
            {
                gameItemsCache[name] = node;
                return node;
            }
            return null;
        }

        static public AudioClip getAudioClipByName(string name)
        {
            AudioClip obj = null;
            if (!AppConst.MustBundleMode)
            {
                // Everything from the first dot is cut, so the name must contain one: otherwise
                // IndexOf gives -1 and Substring throws. For example, "a.b.mp3" becomes "a". Clips
                // are never cached.
                int dotIndex = name.IndexOf(".");
                name = name.Substring(0, dotIndex);
                obj = Resources.Load(name, typeof(AudioClip)) as AudioClip;
                return obj;
            }
            else
            {
                // Bundle loads keep the full name, extension included.
                obj = LuaHelper.GetResManager().LoadDataFromAB<UnityEngine.AudioClip>(name);
                return obj;
            }
        }

        static public Material getMaterialByName(string name)
        {
            Material material = null;
            if (!AppConst.MustBundleMode)
            {
                // Same first-dot rule as getAudioClipByName; materials are not cached either.
                int dotIndex = name.IndexOf(".");
                name = name.Substring(0, dotIndex);
                material = Resources.Load(name, typeof(Material)) as Material;
                return material;
            }
            else
            {
                material = LuaHelper.GetResManager().LoadDataFromAB<Material>(name);
                return material;
            }
        }

        /// <summary>
        /// Drops every cached reference of all kinds; nothing is unloaded or destroyed here.
        /// </summary>
        static public void clearCache()
        {
            gameItemsCache.Clear();
}
#endregion
    }


}
