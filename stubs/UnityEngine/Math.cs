// Stand-in for Unity, written for this project: vectors, rotations, colours, time, random numbers and the log.
using System;
using System.Globalization;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        // as Unity does, vectors closer than 1e-5 are equal
        public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) / distance * maxDistanceDelta;
        }

        // turns a's direction toward b's by the share t of the angle between them, and blends their lengths
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            Num.Vector3 from = a.N, to = b.N, axis = Num.Vector3.Cross(from, to);
            float length = a.magnitude + (b.magnitude - a.magnitude) * t;
            if (axis.Length() <= 1e-6f * from.Length() * to.Length())
                return a + (b - a) * t;
            float angle = (float)Math.Acos(Math.Clamp(Num.Vector3.Dot(Num.Vector3.Normalize(from), Num.Vector3.Normalize(to)), -1, 1));
            var turn = Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis), angle * t);
            return From(Num.Vector3.Normalize(Num.Vector3.Transform(from, turn))) * length;
        }

        internal Num.Vector3 N => new Num.Vector3(x, y, z);
        internal static Vector3 From(Num.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Quaternion
    {
        internal Num.Quaternion q;
        internal Quaternion(Num.Quaternion q) { this.q = q; }

        // Unity's order: z, then x, then y, in degrees
        internal static Num.Quaternion Euler(Vector3 e) =>
            Num.Quaternion.CreateFromYawPitchRoll(e.y * Rad, e.x * Rad, e.z * Rad);
        internal const float Rad = (float)(Math.PI / 180);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
    }

    public enum Space { World, Self }

    /// <summary>
    /// deltaTime is a settable field here that stays fixed. In Unity, Time.deltaTime is a read-only
    /// property measured each frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime = 0.02f; // only a test sets another; Engine.Reset puts it back
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
