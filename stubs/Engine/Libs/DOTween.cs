// Stand-in for DOTween (DG.Tweening): the bare types and delegates LuaBinder registers; no tweening is done here.
namespace DG.Tweening
{
	public delegate void TweenCallback();

	public static class DOTween { }
	public abstract class Tween { }
	public abstract class Tweener : Tween { }
	public sealed class Sequence : Tween { }

	public enum LoopType { Restart, Yoyo, Incremental }
	public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
	public enum PathType { Linear, CatmullRom }
	public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad }
}

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);
}
