// Stand-in for the Unity engine's vector, rotation and random-number types: the operations that
// the game's scripts and the engine stand-in use, in the engine's left-handed, y-up space.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }

        public float magnitude
        {
            get { return System.MathF.Sqrt(x * x + y * y + z * z); }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return a + (b - a) * t;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        const float Deg = System.MathF.PI / 180f;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Rotates about z, then x, then y, as the engine does.
        public static Quaternion Euler(Vector3 euler)
        {
            return From(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * Deg, euler.x * Deg, euler.z * Deg));
        }

        /// <summary>
        /// A zero vector gives NaN components here, because the pitch divides by its zero
        /// magnitude. Unity's LookRotation instead returns the identity rotation for it and logs a
        /// message. Transform.LookAt below skips that case.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float pitch = -System.MathF.Asin(forward.y / forward.magnitude);
            float yaw = System.MathF.Atan2(forward.x, forward.z);
            return Euler(new Vector3(pitch / Deg, yaw / Deg, 0));
        }

        public Vector3 eulerAngles
        {
            get
            {
                float ex = System.MathF.Asin(System.Math.Clamp(2 * (w * x - y * z), -1f, 1f));
                float ey = System.MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                float ez = System.MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(float radians)
        {
            float d = radians / Deg % 360f;
            return d < 0 ? d + 360f : d;
        }

        static Quaternion From(System.Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }

        System.Numerics.Quaternion Numerics()
        {
            return new System.Numerics.Quaternion(x, y, z, w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return From(a.Numerics() * b.Numerics());
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            System.Numerics.Vector3 r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), q.Numerics());
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        // The upper bound is excluded, as the engine's integer Range does.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
