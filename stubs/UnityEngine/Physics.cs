// Stands in for the Unity engine: colliders, rigidbodies, renderers, canvases and joints, as plain
// values; nothing is simulated or drawn.
namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public float drag { get; set; }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    /// <summary>
    /// A UI canvas; with overrideSorting it draws at its own sortingOrder.
    /// </summary>
    public class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }

        public int sortingOrder { get; set; }
    }

    /// <summary>
    /// A joint to another body; currentForce and currentTorque stay zero, as nothing is simulated.
    /// </summary>
    public class Joint : Component
    {
        public Rigidbody connectedBody { get; set; }

        public Vector3 axis { get; set; }

        public Vector3 anchor { get; set; }

        public Vector3 connectedAnchor { get; set; }

        public bool autoConfigureConnectedAnchor { get; set; }

        public float breakForce { get; set; }

        public float breakTorque { get; set; }

        public bool enableCollision { get; set; }

        public bool enablePreprocessing { get; set; }

        public Vector3 currentForce
        {
            get { return Vector3.zero; }
        }

        public Vector3 currentTorque
        {
            get { return Vector3.zero; }
        }
    }

    public class CharacterJoint : Joint
    {
        public Vector3 swingAxis { get; set; }

        public SoftJointLimitSpring twistLimitSpring { get; set; }

        public SoftJointLimitSpring swingLimitSpring { get; set; }

        public SoftJointLimit lowTwistLimit { get; set; }

        public SoftJointLimit highTwistLimit { get; set; }

        public SoftJointLimit swing1Limit { get; set; }

        public SoftJointLimit swing2Limit { get; set; }

        public bool enableProjection { get; set; }

        public float projectionDistance { get; set; }

        public float projectionAngle { get; set; }
    }

    /// <summary>
    /// A joint's limit, passed by value.
    /// </summary>
    public struct SoftJointLimit
    {
        public float limit { get; set; }
    }

    /// <summary>
    /// The spring of a joint's limit, passed by value.
    /// </summary>
    public struct SoftJointLimitSpring
    {
        public float spring { get; set; }
    }
}
