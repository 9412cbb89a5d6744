// Stand-in for the Spine animation renderer (spine-unity): one component that holds the animation
// name and its speed; nothing is drawn. Older runtimes had SkeletonAnimation in the global
// namespace (ControllBanAn.cs names it so); newer ones in Spine.Unity. Both names are one
// component: Spine.Unity.SkeletonAnimation derives from the global one.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour {
    public string AnimationName;
    public float timeScale = 1f;
}

namespace Spine.Unity {
    public class SkeletonAnimation : global::SkeletonAnimation { }
}
