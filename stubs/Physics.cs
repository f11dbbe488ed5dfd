// Stand-in for Unity's physics and rendering components that the game's scripts call: Rigidbody,
// Collider, BoxCollider (axis-aligned boxes), WheelCollider, WheelHit, Collision, Renderer, MeshRenderer,
// Material, Sprite and ParticleEmitter. Engine.cs sends the trigger and collision messages; nothing is drawn.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = transform.position + center, b = other.transform.position + other.center;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2
                && System.Math.Abs(a.z - b.z) < (size.z + other.size.z) / 2;
        }
    }

    public struct WheelHit
    {
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        /// <summary>The slip is the attached rigidbody's speed along the wheel's right axis.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default;
            var rb = GetComponent<Rigidbody>();
            for (var t = transform.parent; rb == null && t != null; t = t.parent) rb = t.GetComponent<Rigidbody>();
            if (rb == null) return false;
            hit.sidewaysSlip = Vector3.Dot(rb.velocity, transform.right);
            return true;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    /// <summary>A blank placeholder for the game's art.</summary>
    public class Sprite : Object { }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
