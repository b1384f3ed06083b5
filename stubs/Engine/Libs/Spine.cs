// Stand-in for the Spine runtime (Spine, Spine.Unity): the bare types and delegates LuaBinder and its wraps name.
namespace Spine
{
	/// <summary>
	/// These types are empty here; in the Spine runtime they hold skeleton, bone, skin and event
	/// data.
	/// </summary>
	public class Skeleton { }
	public class Bone { }
	public class Skin { }
	public class Event { }

	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);
	}
}

namespace Spine.Unity
{
	public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);

	public class SkeletonDataAsset : UnityEngine.ScriptableObject { }

	public class SkeletonRenderer : UnityEngine.MonoBehaviour
	{
		public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);
		public delegate void InstructionDelegate(SkeletonRenderer skeletonRenderer);
	}

	public class SkeletonAnimation : SkeletonRenderer { }
}
