// Stand-in for Unity's math types (UnityEngine.Vector3, Quaternion, Matrix4x4, Mathf), computed
// as the engine does and handed on to System.Numerics.
using System;
using N = System.Numerics;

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

        public static Vector3 zero => default;

        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);

        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;

        public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, Mathf.Clamp01(t));
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };

        /// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            const float rad = MathF.PI / 180;
            return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad) };
        }

        /// <summary>The shortest turn that takes one direction to the other.</summary>
        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            N.Vector3 a = N.Vector3.Normalize(fromDirection), b = N.Vector3.Normalize(toDirection);
            var axis = N.Vector3.Cross(a, b);
            float w = 1 + N.Vector3.Dot(a, b);
            if (w < 1e-6f) axis = N.Vector3.Cross(a, MathF.Abs(a.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY);
            return new Quaternion { q = N.Quaternion.Normalize(new N.Quaternion(axis, w)) };
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };

        public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.q);
    }

    /// <summary>
    /// Kept in System.Numerics' row-vector layout, which is the transpose of the engine's
    /// column-vector one; every result comes out as the engine's. The default is all zeros.
    /// </summary>
    public struct Matrix4x4
    {
        N.Matrix4x4 m;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
        {
            m = N.Matrix4x4.CreateScale(s) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos)
        };

        public Matrix4x4 inverse
        {
            get
            {
                N.Matrix4x4.Invert(m, out var result);
                return new Matrix4x4 { m = result };
            }
        }

        public Vector3 MultiplyVector(Vector3 vector) => N.Vector3.TransformNormal(vector, m);
    }

    public static class Mathf
    {
        /// <summary>Tests min first and never throws, as the engine does.</summary>
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float Clamp01(float value) => Clamp(value, 0, 1);

        /// <summary>Runs from 0 up to length and back down as t grows.</summary>
        public static float PingPong(float t, float length)
        {
            float r = t - MathF.Floor(t / (2 * length)) * 2 * length;
            return length - MathF.Abs(r - length);
        }
    }
}
