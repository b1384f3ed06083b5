// Stand-ins for Unity's UnityEngine.Events (UnityAction), UnityEngine.Networking and UnityEngine.Experimental.Director.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest { }
}

namespace UnityEngine.Experimental.Director
{
	public class DirectorPlayer : Behaviour { }
}
