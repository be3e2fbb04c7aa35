// Stand-in for the Unity engine's value types and maths helpers.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float X, float Y, float Z) {
            x = X;
            y = Y;
            z = Z;
        }

        public static Vector3 zero {
            get { return new Vector3(0, 0, 0); }
        }

        public float magnitude {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 A, Vector3 B) {
            return new Vector3(A.x + B.x, A.y + B.y, A.z + B.z);
        }

        public static Vector3 operator -(Vector3 A, Vector3 B) {
            return new Vector3(A.x - B.x, A.y - B.y, A.z - B.z);
        }

        public static Vector3 operator *(Vector3 A, float B) {
            return new Vector3(A.x * B, A.y * B, A.z * B);
        }

        public static float Distance(Vector3 A, Vector3 B) {
            return (A - B).magnitude;
        }

        public static Vector3 Lerp(Vector3 A, Vector3 B, float T) {
            return A + (B - A) * Mathf.Clamp01(T);
        }

        /// <summary>
        /// Components print with the default float format here; Unity rounds each to a fixed number
        /// of decimals.
        /// </summary>
        public override string ToString() {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float X, float Y) {
            x = X;
            y = Y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float X, float Y, float Width, float Height) {
            x = X;
            y = Y;
            width = Width;
            height = Height;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity {
            get { return new Quaternion { w = 1 }; }
        }
    }

    public struct Matrix4x4
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

        /// <summary>Translation, rotation and scale in one matrix.</summary>
        public static Matrix4x4 TRS(Vector3 Pos, Quaternion Q, Vector3 S) {
            return new Matrix4x4 {
                m00 = (1 - 2 * (Q.y * Q.y + Q.z * Q.z)) * S.x, m01 = 2 * (Q.x * Q.y - Q.z * Q.w) * S.y, m02 = 2 * (Q.x * Q.z + Q.y * Q.w) * S.z, m03 = Pos.x,
                m10 = 2 * (Q.x * Q.y + Q.z * Q.w) * S.x, m11 = (1 - 2 * (Q.x * Q.x + Q.z * Q.z)) * S.y, m12 = 2 * (Q.y * Q.z - Q.x * Q.w) * S.z, m13 = Pos.y,
                m20 = 2 * (Q.x * Q.z - Q.y * Q.w) * S.x, m21 = 2 * (Q.y * Q.z + Q.x * Q.w) * S.y, m22 = (1 - 2 * (Q.x * Q.x + Q.y * Q.y)) * S.z, m23 = Pos.z,
                m33 = 1
            };
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float Value) {
            return Math.Clamp(Value, 0f, 1f);
        }

        public static float Lerp(float A, float B, float T) {
            return A + (B - A) * Clamp01(T);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float R, float G, float B, float A) {
            r = R;
            g = G;
            b = B;
            a = A;
        }
    }

    /// <summary>
    /// Empty in this stub, with no keys and no Evaluate, unlike Unity's AnimationCurve.
    /// </summary>
    public class AnimationCurve
    {
    }

    public class Texture2D : Object
    {
    }
}
