/*
 * Builds the Lua-side namespace for the game's scripts. Bind walks a tree of modules on the given
 * LuaState, has each generated wrapper class register its C# type inside whichever module is open,
 * and registers one factory function per C# delegate type. Every factory is a static callback that
 * Lua calls with a Lua function and an optional table. It turns them into a delegate of one fixed
 * C# type through DelegateFactory.CreateDelegate and pushes that delegate back as its single
 * result. The module calls must nest and balance, because each registration lands in the module
 * opened most recently; Bind times the whole pass and logs the seconds it took.
 */
using System;
using UnityEngine;
using LuaInterface;
using LuaFramework;

/// <summary>
/// Holds the single public entry point and the private factory callbacks it registers. Each
/// callback is referenced from Bind, which exposes it under a Lua name that can differ from its C#
/// name; LuaFucBack, for example, appears under two different modules.
/// </summary>
public static class LuaBinder {
	/// <summary>
	/// Must run after the LuaState exists and before Lua code reads any of these names, because
	/// until then the module tables and factories are absent. The calls run in strict sequence, and
	/// each Register or RegFunction goes into the innermost module opened by BeginModule and not
	/// yet closed by EndModule. Moving a line across a Begin/End pair therefore changes its Lua
	/// path. For example, moving the DOGetter_float registration below the first EndModule after it
	/// would place it under DG.Tweening instead of DG.Tweening.Core.
	/// </summary>
	public static void Bind(LuaInterface.LuaState L) {
		// Seconds since startup, read before any registration so the logged figure covers the
		// whole bind. realtimeSinceStartup keeps counting regardless of Time.timeScale, so a
		// paused or slowed game does not distort the measurement.
		var timer = Time.realtimeSinceStartup;

		// A null name opens the root module, so the wrappers registered next sit at the top level
		// rather than inside a named module. The final EndModule after the UnityAdsHelper block
		// closes it.
		L.BeginModule(null);
		DebuggerWrap.Register(L);
		MovingJoystickWrap.Register(L);
		JoyWrap.Register(L);
		EventTriggerListenerWrap.Register(L);
		UnityAdsHelperWrap.Register(L);
		ViewWrap.Register(L);
		BaseWrap.Register(L);
		ManagerWrap.Register(L);
		// DG, then Tweening, open two nested modules, giving the Lua path DG.Tweening for the
		// eight DOTween wrappers below. Three EndModule calls further down unwind Core, Tweening
		// and DG in that order.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_SequenceWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		DG_Tweening_LoopTypeWrap.Register(L);
		DG_Tweening_PathModeWrap.Register(L);
		DG_Tweening_PathTypeWrap.Register(L);
		DG_Tweening_EaseWrap.Register(L);
		// Registered directly in DG.Tweening rather than in a sub-module, so Lua reaches it as
		// DG.Tweening.TweenCallback. The C# handler name spells the same path with underscores.
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		// Core holds one getter factory and one setter factory for each of fourteen types: float,
		// double, int, uint, long, ulong, string, Vector2, Vector3, Vector4, Quaternion, Color,
		// Rect and RectOffset.
		L.BeginModule("Core");
		// Lua names replace the generic brackets with an underscore suffix, because
		// DOGetter<float> cannot be a Lua identifier. For Unity types the suffix keeps the full
		// namespace, as in DOGetter_UnityEngine_Vector2.
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
		L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		// Closes Core, then Tweening, then DG. With one call too few, the UnityEngine module
		// opened next would end up nested inside DG.
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// Opens UnityEngine. The nested modules opened further down (UI, EventSystems,
		// Experimental, Events and the per-class ones) all stay under this module until its
		// EndModule after the RectTransform block.
		L.BeginModule("UnityEngine");
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_LightWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_RigidbodyWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_Rigidbody2DWrap.Register(L);
		UnityEngine_Collider2DWrap.Register(L);
		UnityEngine_CollisionWrap.Register(L);
		UnityEngine_ContactPointWrap.Register(L);
		UnityEngine_Collision2DWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_ContactPoint2DWrap.Register(L);
		UnityEngine_BoxCollider2DWrap.Register(L);
		UnityEngine_CircleCollider2DWrap.Register(L);
		UnityEngine_PolygonCollider2DWrap.Register(L);
		UnityEngine_DebugWrap.Register(L);
		UnityEngine_RaycastHit2DWrap.Register(L);
		UnityEngine_TerrainColliderWrap.Register(L);
		UnityEngine_RigidbodyConstraintsWrap.Register(L);
		UnityEngine_RigidbodyConstraints2DWrap.Register(L);
		UnityEngine_TerrainDataWrap.Register(L);
		UnityEngine_TerrainWrap.Register(L);
		UnityEngine_StaticBatchingUtilityWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_LineRendererWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_NetworkReachabilityWrap.Register(L);
		UnityEngine_RuntimePlatformWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_WWWWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_ScreenOrientationWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AudioTypeWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_AsyncOperationWrap.Register(L);
		UnityEngine_LightTypeWrap.Register(L);
		UnityEngine_SleepTimeoutWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_CanvasWrap.Register(L);
		UnityEngine_RenderModeWrap.Register(L);
		UnityEngine_MeshRendererWrap.Register(L);
		UnityEngine_ParticleEmitterWrap.Register(L);
		UnityEngine_ParticleRendererWrap.Register(L);
		UnityEngine_ParticleAnimatorWrap.Register(L);
		UnityEngine_BoxColliderWrap.Register(L);
		UnityEngine_MeshColliderWrap.Register(L);
		UnityEngine_SphereColliderWrap.Register(L);
		UnityEngine_CharacterControllerWrap.Register(L);
		UnityEngine_CapsuleColliderWrap.Register(L);
		UnityEngine_AnimationWrap.Register(L);
		UnityEngine_AnimationClipWrap.Register(L);
		UnityEngine_AnimationStateWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		UnityEngine_QueueModeWrap.Register(L);
		UnityEngine_PlayModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		UnityEngine_QualitySettingsWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_BlendWeightsWrap.Register(L);
		UnityEngine_RenderTextureWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_SpriteRendererWrap.Register(L);
		UnityEngine_TextMeshWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_CanvasRendererWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_MeshFilterWrap.Register(L);
		UnityEngine_MeshWrap.Register(L);
		UnityEngine_CombineInstanceWrap.Register(L);
		// UI nests inside UnityEngine, so these thirteen wrappers land under UnityEngine.UI.
		L.BeginModule("UI");
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_ScrollbarWrap.Register(L);
		UnityEngine_UI_OutlineWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_ShadowWrap.Register(L);
		UnityEngine_UI_BaseMeshEffectWrap.Register(L);
		// A module named after InputField inside UI, so the validation factory is reached as
		// UnityEngine.UI.InputField.OnValidateInput, the same path as the nested C# delegate type.
		L.BeginModule("InputField");
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		// Closes UI, so EventSystems and the modules after it are siblings of UI under
		// UnityEngine.
		L.EndModule();
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		L.EndModule();
		// Two levels give UnityEngine.Experimental.Director for the DirectorPlayer wrapper, and
		// two EndModule calls unwind them.
		L.BeginModule("Experimental");
		L.BeginModule("Director");
		UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Events carries a single factory, UnityEngine.Events.UnityAction, for the parameterless
		// delegate that UI events such as button clicks accept.
		L.BeginModule("Events");
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.EndModule();
		// The Camera, Application, AudioClip, Canvas and RectTransform modules each carry only the
		// delegate factories nested in that C# class. The class wrappers themselves were
		// registered earlier in the enclosing UnityEngine module.
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("Application");
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.EndModule();
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		L.BeginModule("Canvas");
		L.RegFunction("WillRenderCanvases", UnityEngine_Canvas_WillRenderCanvases);
		L.EndModule();
		L.BeginModule("RectTransform");
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		// Closes UnityEngine and returns to the root module.
		L.EndModule();
		// Project wrappers under the LuaFramework module, followed by one sub-module for each of
		// those classes that declares delegate types.
		L.BeginModule("LuaFramework");
		LuaFramework_UtilWrap.Register(L);
		LuaFramework_AppConstWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		LuaFramework_ByteBufferWrap.Register(L);
		LuaFramework_LuaBehaviourWrap.Register(L);
		LuaFramework_GameManagerWrap.Register(L);
		LuaFramework_LuaManagerWrap.Register(L);
		LuaFramework_PanelManagerWrap.Register(L);
		LuaFramework_SoundManagerWrap.Register(L);
		LuaFramework_TimerManagerWrap.Register(L);
		LuaFramework_ThreadManagerWrap.Register(L);
		LuaFramework_NetworkManagerWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		LuaFramework_LuaCallJavaObjManagerWrap.Register(L);
		LuaFramework_TeldaRexBehaviourWrap.Register(L);
		LuaFramework_TeldaRexUtilsWrap.Register(L);
		LuaFramework_HttpManagerWrap.Register(L);
		LuaFramework_TeldaRexWebSocketWrap.Register(L);
		LuaFramework_TeldarexPingWrap.Register(L);
		LuaFramework_TweenValueWrap.Register(L);
		LuaFramework_PageViewWrap.Register(L);
		LuaFramework_TeldarexPingSearchWrap.Register(L);
		LuaFramework_TeldarexAndroidBackButtonWrap.Register(L);
		LuaFramework_LogFileManagerWrap.Register(L);
		LuaFramework_SnakeWrap.Register(L);
		// LuaFucBack appears both here and under TeldaRexBehaviour. Each lives in its own module
		// table, so the two Lua names do not collide. The C# handlers differ by prefix.
		L.BeginModule("LuaBehaviour");
		L.RegFunction("LuaFucBack", LuaFramework_LuaBehaviour_LuaFucBack);
		L.EndModule();
		L.BeginModule("TeldaRexBehaviour");
		L.RegFunction("LuaFucBack", LuaFramework_TeldaRexBehaviour_LuaFucBack);
		L.EndModule();
		// TeldaRexWebSocket gets two factories in one module, onMessage and onEvent, each building
		// a different nested delegate type.
		L.BeginModule("TeldaRexWebSocket");
		L.RegFunction("onMessage", LuaFramework_TeldaRexWebSocket_onMessage);
		L.RegFunction("onEvent", LuaFramework_TeldaRexWebSocket_onEvent);
		L.EndModule();
		// TweenValue, PageView, TeldarexPingSearch and TeldarexAndroidBackButton each get a module
		// holding exactly one factory, named after the nested delegate it builds.
		L.BeginModule("TweenValue");
		L.RegFunction("ValueChange", LuaFramework_TweenValue_ValueChange);
		L.EndModule();
		L.BeginModule("PageView");
		L.RegFunction("PageChangeCallBack", LuaFramework_PageView_PageChangeCallBack);
		L.EndModule();
		L.BeginModule("TeldarexPingSearch");
		L.RegFunction("PingResult", LuaFramework_TeldarexPingSearch_PingResult);
		L.EndModule();
		L.BeginModule("TeldarexAndroidBackButton");
		L.RegFunction("BackEvent", LuaFramework_TeldarexAndroidBackButton_BackEvent);
		L.EndModule();
		// Closes LuaFramework, so Spine opens as a sibling under the root.
		L.EndModule();
		// Spine holds four runtime wrappers, then Spine.Unity for the Unity-side components, then
		// Spine.AnimationState for the delegates nested in that class.
		L.BeginModule("Spine");
		Spine_AnimationStateWrap.Register(L);
		Spine_SkeletonWrap.Register(L);
		Spine_BoneWrap.Register(L);
		Spine_SkinWrap.Register(L);
		L.BeginModule("Unity");
		Spine_Unity_SkeletonAnimationWrap.Register(L);
		Spine_Unity_SkeletonRendererWrap.Register(L);
		// UpdateBonesDelegate sits directly in Spine.Unity, matching its C# type
		// Spine.Unity.UpdateBonesDelegate, which is declared in the namespace rather than inside a
		// class.
		L.RegFunction("UpdateBonesDelegate", Spine_Unity_UpdateBonesDelegate);
		L.BeginModule("SkeletonRenderer");
		L.RegFunction("SkeletonRendererDelegate", Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
		L.RegFunction("InstructionDelegate", Spine_Unity_SkeletonRenderer_InstructionDelegate);
		L.EndModule();
		// Closes SkeletonRenderer and then Unity, so the AnimationState module below is a child of
		// Spine rather than of Spine.Unity.
		L.EndModule();
		L.BeginModule("AnimationState");
		L.RegFunction("StartEndDelegate", Spine_AnimationState_StartEndDelegate);
		L.RegFunction("EventDelegate", Spine_AnimationState_EventDelegate);
		L.RegFunction("CompleteDelegate", Spine_AnimationState_CompleteDelegate);
		L.EndModule();
		L.EndModule();
		// The System module exposes factories for System.Action and System.Action<NotiData>. The
		// Lua name Action_NotiData stands for the generic instance, because Lua names cannot hold
		// angle brackets.
		L.BeginModule("System");
		L.RegFunction("Action", System_Action);
		L.RegFunction("Action_NotiData", System_Action_NotiData);
		L.EndModule();
		// Joy, EventTriggerListener and UnityAdsHelper get modules for their nested delegates
		// directly under the root. These modules open only after LuaFramework and Spine have been
		// closed.
		L.BeginModule("Joy");
		L.RegFunction("OnClick", Joy_OnClick);
		L.RegFunction("OnDragType", Joy_OnDragType);
		L.RegFunction("simpleEvent", Joy_simpleEvent);
		L.RegFunction("JoyMove", Joy_JoyMove);
		L.EndModule();
		// Six factories, one for each nested delegate type of EventTriggerListener: a plain event,
		// a drag, and 3D and 2D collision and collider variants.
		L.BeginModule("EventTriggerListener");
		L.RegFunction("VoidDelegate", EventTriggerListener_VoidDelegate);
		L.RegFunction("DragDelegate", EventTriggerListener_DragDelegate);
		L.RegFunction("CollisionDelegate", EventTriggerListener_CollisionDelegate);
		L.RegFunction("Collision2DDelegate", EventTriggerListener_Collision2DDelegate);
		L.RegFunction("ColliderDelegate", EventTriggerListener_ColliderDelegate);
		L.RegFunction("Collider2DDelegate", EventTriggerListener_Collider2DDelegate);
		L.EndModule();
		L.BeginModule("UnityAdsHelper");
		L.RegFunction("adsAccton", UnityAdsHelper_adsAccton);
		L.EndModule();
		// Closes the root module opened at the start. Every BeginModule in Bind is paired with
		// exactly one EndModule, and this is the last of them.
		L.EndModule();

		// Logs elapsed seconds as a float. For example, a start reading of 1.50 and an end reading
		// of 1.62 log about 0.12.
		Debugger.Log("Register lua type cost time: {0}", (Time.realtimeSinceStartup - timer));
	}

	/// <summary>
	/// Factory reached as DG.Tweening.TweenCallback. Lua calls it with a function, or with a
	/// function and a table, and gets back one C# DG.Tweening.TweenCallback delegate built by
	/// DelegateFactory from those arguments. Every factory callback in this class has this same
	/// body and differs only in the delegate type it passes to CreateDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback(System.IntPtr L) {
		// The body runs inside try, so a C# exception thrown while checking arguments or building
		// the delegate is caught below instead of escaping into the native Lua caller.
		try {
			// lua_gettop gives the number of arguments passed in this call. For example, it is 1
			// for TweenCallback(fn) and 2 for TweenCallback(fn, obj).
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Exactly one argument selects the plain form. Any other count, including zero or
			// three, falls to the else branch.
			if (count == 1) {
				// Stack slot 1 must hold a Lua function; the checked value is what DelegateFactory
				// wraps.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Builds a delegate of exactly the type given as the first argument. C# delegate
				// types are not interchangeable, so the type must match what the receiving member
				// expects.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), arg0);
				// Push places the delegate on the Lua stack as this call's result.
				LuaInterface.ToLua.Push(L, o);
				// Returning 1 tells Lua that one result, the pushed delegate, is on the stack.
				return 1;
			}
			else
			{
				// Second form. Slot 1 is still the function and slot 2 must be a table; slots
				// after 2 are not read.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// The table is handed to CreateDelegate alongside the function, so the resulting
				// delegate is built from the pair rather than from the function alone.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			// toluaL_exception receives the caught exception, and its return value becomes this
			// callback's result, so the failure is reported back to the Lua side instead of a
			// delegate.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_float. It produces a DOGetter&lt;float&gt;, the DOTween
	/// delegate that returns the current float value, from a Lua function and optional self table.
	/// A Lua call DOGetter_float(fn) has a count of 1 and takes the first branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(System.IntPtr L) {
		try {
			// Counting arguments up front is the only dispatch: which branch runs depends purely
			// on this number, never on the types of the values passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<float>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// With two arguments, for example DOGetter_float(getFn, obj), slot 1 is checked as
				// a function and slot 2 as a table before any delegate is built.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<float>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_float. It wraps the Lua function as
	/// DOSetter&lt;float&gt;, the DOTween delegate that receives each new float value. A getter
	/// built by the factory above and this setter are separate delegates, made by separate calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<float>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<float>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_double. It builds DOGetter&lt;double&gt;, so DOTween
	/// reading through it gets a double rather than a float; use this factory, not the float one,
	/// where the C# side expects double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<double>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<double>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_double. It builds DOSetter&lt;double&gt;, which takes
	/// one double per update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(System.IntPtr L) {
		try {
			// The argument count is the same test as in every sibling factory. A call with a
			// function and a table gives 2 and takes the self-table branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<double>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<double>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_int. It builds DOGetter&lt;int&gt;. Because delegate
	/// types are distinct, a DOGetter&lt;int&gt; cannot stand in where DOGetter&lt;float&gt; is
	/// required, so Lua must pick the factory matching the C# member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<int>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<int>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_int. It builds DOSetter&lt;int&gt;, a delegate that
	/// takes one int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<int>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<int>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_uint. It builds DOGetter&lt;uint&gt; from the Lua
	/// function and optional self table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<uint>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<uint>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_uint. It builds DOSetter&lt;uint&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument builds the delegate from the function alone; the else branch would
			// require a table in slot 2.
			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<uint>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<uint>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_long. It builds DOGetter&lt;long&gt;, the 64-bit signed
	/// getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<long>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<long>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_long. It builds DOSetter&lt;long&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<long>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<long>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_ulong. It builds DOGetter&lt;ulong&gt;, the 64-bit
	/// unsigned getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<ulong>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<ulong>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_ulong. It builds DOSetter&lt;ulong&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<ulong>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<ulong>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			// A failure in either branch, whether a non-function in slot 1 or a non-table in slot
			// 2, ends here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_string. It builds DOGetter&lt;string&gt;, the only
	/// reference-typed getter in this group besides RectOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<string>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<string>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_string. It builds DOSetter&lt;string&gt;, which
	/// receives one string per update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<string>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<string>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Vector2. It builds
	/// DOGetter&lt;UnityEngine.Vector2&gt;; the Lua name keeps the namespace because it is copied
	/// from the full C# type name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Vector2. It builds
	/// DOSetter&lt;UnityEngine.Vector2&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Vector3. It builds
	/// DOGetter&lt;UnityEngine.Vector3&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Vector3. It builds
	/// DOSetter&lt;UnityEngine.Vector3&gt;, which takes one Vector3 per update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Vector4. It builds
	/// DOGetter&lt;UnityEngine.Vector4&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Vector4. It builds
	/// DOSetter&lt;UnityEngine.Vector4&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Quaternion. It builds
	/// DOGetter&lt;UnityEngine.Quaternion&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Quaternion. It builds
	/// DOSetter&lt;UnityEngine.Quaternion&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Color. It builds
	/// DOGetter&lt;UnityEngine.Color&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Color(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Color. It builds
	/// DOSetter&lt;UnityEngine.Color&gt;, which takes one Color per update.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Color(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_Rect. It builds
	/// DOGetter&lt;UnityEngine.Rect&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_Rect. It builds
	/// DOSetter&lt;UnityEngine.Rect&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOGetter_UnityEngine_RectOffset. It builds
	/// DOGetter&lt;UnityEngine.RectOffset&gt;, whose type argument is a class rather than a struct.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as DG.Tweening.Core.DOSetter_UnityEngine_RectOffset. It is the last of the fourteen
	/// getter/setter pairs registered under Core.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.UI.InputField.OnValidateInput. It builds the InputField validation
	/// delegate, which takes the current text, a character index and the added character, and
	/// returns a char.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.UI.InputField.OnValidateInput), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.UI.InputField.OnValidateInput), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Events.UnityAction. It builds the parameterless UnityAction, the
	/// delegate type that UnityEvent.AddListener accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Camera.CameraCallback. It builds the nested Camera delegate that
	/// takes one Camera argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Application.LogCallback. It builds the log handler delegate, which
	/// takes a message, a stack trace and a LogType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Application.AdvertisingIdentifierCallback. It shares the Application
	/// module with LogCallback but builds a different nested delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.AudioClip.PCMReaderCallback. It builds the delegate that receives a
	/// float array of sample data to fill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.AudioClip.PCMSetPositionCallback. It builds the delegate that takes
	/// one int position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Canvas.WillRenderCanvases. It builds the parameterless Canvas
	/// delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Canvas_WillRenderCanvases(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Canvas.WillRenderCanvases), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.Canvas.WillRenderCanvases), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.RectTransform.ReapplyDrivenProperties. It builds the delegate that
	/// takes the driven RectTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.LuaBehaviour.LuaFucBack. Keep it distinct from the TeldaRexBehaviour
	/// factory of the same Lua name, because the delegate types differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_LuaBehaviour_LuaFucBack(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// typeof names LuaBehaviour.LuaFucBack here. Passing the TeldaRexBehaviour type
				// instead would hand Lua a delegate that LuaBehaviour members cannot accept, since
				// same-named delegate types in different classes are distinct.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TeldaRexBehaviour.LuaFucBack. It builds
	/// TeldaRexBehaviour.LuaFucBack, not the LuaBehaviour delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TeldaRexBehaviour_LuaFucBack(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// The only line that differs from the LuaBehaviour factory above is this typeof,
				// and the else branch repeats it.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexBehaviour.LuaFucBack), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexBehaviour.LuaFucBack), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TeldaRexWebSocket.onMessage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TeldaRexWebSocket_onMessage(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Builds TeldaRexWebSocket.onMessage from the function alone when exactly one
				// argument is passed.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onMessage), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// With a self table the same delegate type is built. Lua code choosing between
				// these two forms changes only what CreateDelegate receives, not the type
				// returned.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onMessage), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TeldaRexWebSocket.onEvent. It shares its module with onMessage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TeldaRexWebSocket_onEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Builds TeldaRexWebSocket.onEvent; apart from this type, the body matches
				// onMessage line for line.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldaRexWebSocket.onEvent), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TweenValue.ValueChange. It builds the ValueChange delegate nested in
	/// TweenValue from a Lua function and optional self table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TweenValue_ValueChange(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TweenValue.ValueChange), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TweenValue.ValueChange), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.PageView.PageChangeCallBack. It builds the nested PageView delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_PageView_PageChangeCallBack(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TeldarexPingSearch.PingResult.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TeldarexPingSearch_PingResult(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Builds TeldarexPingSearch.PingResult. Only a Lua function in slot 1 is accepted
				// in this one-argument form.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as LuaFramework.TeldarexAndroidBackButton.BackEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_TeldarexAndroidBackButton_BackEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				// Builds TeldarexAndroidBackButton.BackEvent from the function alone.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.Unity.UpdateBonesDelegate. It builds the Spine delegate declared at
	/// namespace level, which is why its module is Spine.Unity itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_UpdateBonesDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.UpdateBonesDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.UpdateBonesDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate. It builds the delegate
	/// nested in SkeletonRenderer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.Unity.SkeletonRenderer.InstructionDelegate. It is the second factory in the
	/// SkeletonRenderer module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_Unity_SkeletonRenderer_InstructionDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.AnimationState.StartEndDelegate. It builds the AnimationState delegate type
	/// of that name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_AnimationState_StartEndDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.StartEndDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.StartEndDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.AnimationState.EventDelegate. It builds the AnimationState event delegate
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_AnimationState_EventDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.EventDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.EventDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Spine.AnimationState.CompleteDelegate. It is the last of the three AnimationState
	/// factories.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spine_AnimationState_CompleteDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.CompleteDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Spine.AnimationState.CompleteDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as System.Action. It builds a parameterless System.Action, usable wherever C# code
	/// takes a plain Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(System.Action), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(System.Action), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as System.Action_NotiData. It builds System.Action&lt;NotiData&gt;, a delegate
	/// taking one NotiData argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_NotiData(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(System.Action<NotiData>), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(System.Action<NotiData>), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Joy.OnClick. It builds the OnClick delegate nested in Joy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joy_OnClick(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.OnClick), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.OnClick), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Joy.OnDragType. It builds the nested Joy delegate of that name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joy_OnDragType(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.OnDragType), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.OnDragType), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Joy.simpleEvent. The lower-case Lua name matches the C# type name exactly,
	/// because registration copies it as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joy_simpleEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.simpleEvent), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.simpleEvent), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as Joy.JoyMove, the fourth and last factory in the Joy module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joy_JoyMove(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.JoyMove), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(Joy.JoyMove), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.VoidDelegate. It builds the nested delegate of that name
	/// from the Lua function and optional table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_VoidDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.VoidDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.DragDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_DragDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.DragDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.CollisionDelegate. It builds the 3D collision variant; the
	/// 2D one has its own factory below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_CollisionDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.CollisionDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.CollisionDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.Collision2DDelegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_Collision2DDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collision2DDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collision2DDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.ColliderDelegate. It builds the 3D collider variant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_ColliderDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.ColliderDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.ColliderDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as EventTriggerListener.Collider2DDelegate, the last of the six EventTriggerListener
	/// factories.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EventTriggerListener_Collider2DDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collider2DDelegate), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(EventTriggerListener.Collider2DDelegate), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reached as UnityAdsHelper.adsAccton. It builds the nested delegate under the name as spelled
	/// and is the final factory that Bind registers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityAdsHelper_adsAccton(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// As everywhere in this class, the self-table form requires a function in slot 1
				// and a table in slot 2; anything else goes to the catch block.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(UnityAdsHelper.adsAccton), arg0, self);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
