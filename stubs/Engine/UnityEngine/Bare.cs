// Stand-in for the UnityEngine types that LuaBinder only registers: bare classes, structs and enums.
namespace UnityEngine
{
    /// <summary>
    /// Every class and struct in this file is empty, unlike Unity's types, which carry many
    /// members, so code that uses a member such as a Rigidbody's velocity will not compile against
    /// these types.
    /// </summary>
    public class Renderer : Component { }
    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class TrackedReference { }

    public sealed class Light : Behaviour { }
    public sealed class Rigidbody : Component { }
    public sealed class Rigidbody2D : Component { }
    public class Collision { }
    public class Collision2D { }
    public struct ContactPoint { }
    public struct ContactPoint2D { }
    public struct RaycastHit2D { }
    public sealed class BoxCollider2D : Collider2D { }
    public sealed class CircleCollider2D : Collider2D { }
    public sealed class PolygonCollider2D : Collider2D { }
    public sealed class BoxCollider : Collider { }
    public sealed class MeshCollider : Collider { }
    public sealed class SphereCollider : Collider { }
    public sealed class CapsuleCollider : Collider { }
    public class CharacterController : Collider { }
    public sealed class TerrainCollider : Collider { }
    public sealed class TerrainData : Object { }
    public sealed class Terrain : Behaviour { }
    public sealed class StaticBatchingUtility { }
    public sealed class LineRenderer : Renderer { }
    public class Physics { }
    public sealed class ParticleSystem : Component { }
    public sealed class Animator : Behaviour { }
    public sealed class SkinnedMeshRenderer : Renderer { }
    public sealed class MeshRenderer : Renderer { }
    public sealed class ParticleEmitter : Component { }
    public sealed class ParticleRenderer : Renderer { }
    public sealed class ParticleAnimator : Component { }
    public sealed class Animation : Behaviour { }
    public sealed class AnimationClip : Object { }
    public sealed class AnimationState : TrackedReference { }
    public sealed class QualitySettings : Object { }
    public sealed class RenderSettings : Object { }
    public sealed class RenderTexture : Texture { }
    public sealed class TextMesh : Component { }
    public sealed class CanvasRenderer : Component { }
    public sealed class MeshFilter : Component { }
    public sealed class Mesh : Object { }
    public struct CombineInstance { }

    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AudioType { UNKNOWN = 0, MPEG = 13, OGGVORBIS = 14, WAV = 20 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
    public enum Space { World = 0, Self = 1 }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

    /// <summary>
    /// Only a handful of keys are defined here, while Unity's KeyCode has a value for every key and
    /// button.
    /// </summary>
    public enum KeyCode { None = 0, Escape = 27, Space = 32, Mouse0 = 323, Mouse1, Mouse2 }
}
