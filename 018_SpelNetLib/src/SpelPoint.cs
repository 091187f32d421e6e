/*
 * Represents a robot position as six float coordinates plus arm orientation settings, a local
 * number, joint flags and joint angles, and formats it as text. Every constructor calls Clear
 * first, so any field not given starts at zero or at its orientation default. The constructors
 * then assign coordinates through the properties, which also mark each one as defined. ToString
 * builds an XY(...) string followed by a suffix for each setting that differs from its default,
 * while ToString("XY") gives the bare coordinates.
 */
using System;
using System.Globalization;

namespace SpelNetLib
{
	/// <summary>
	/// A class that represents a point with position in world
	/// coordinates, rotation of the gripper, and arm orientation flags.
	/// Corresponds to a Pos variable in SPEL+.
	/// </summary>
    public class SpelPoint
    {
        public SpelPoint(float X, float Y, float Z, float U, float V, float W)
        {
            Clear();
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            this.U = U;
            this.V = V;
            this.W = W;
        }

        /// <summary>
        /// V and W keep the zero set by Clear and stay marked undefined.
        /// </summary>
        public SpelPoint(float X, float Y, float Z, float U)
        {
            Clear();
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            this.U = U;
       }

        public SpelPoint()
        {
            Clear();
        }

        /// <summary>
        /// Resets every coordinate to 0 with its defined flag false, sets orientation to Righty,
        /// Above and NoFlip, and sets all local, flag and angle fields to 0; coordinates are
        /// written to the backing fields directly, so clearing marks nothing defined.
        /// </summary>
        public void Clear()
        {
            // Clear fields
            m_x = 0;
            m_y = 0;
            m_z = 0;
            m_u = 0;
            m_v = 0;
            m_w = 0;
            Hand = SpelHand.Righty;
            Elbow = SpelElbow.Above;
            Wrist = SpelWrist.NoFlip;
            Local = 0;
            J1Flag = 0;
            J2Flag = 0;
            J4Flag = 0;
            J6Flag = 0;
            J1Angle = 0;
            J4Angle = 0;

            // Clear bool values
            m_xDefined = false;
            m_yDefined = false;
            m_zDefined = false;
            m_uDefined = false;
            m_vDefined = false;
            m_wDefined = false;
        }

        public string ToString(string Format)
        {
            // Case-insensitive match on "XY"; any other text, including null, falls through to the
            // full form, whereas this form has no spaces after commas and no suffixes.
            if(String.Compare(Format, "XY", true) == 0)
            {
                return String.Format(CultureInfo.InvariantCulture, "XY({0},{1},{2},{3},{4},{5})", X, Y, Z, U, V, W);
            }else
            {
                return ToString();
            }
        }
        /// <summary>
        /// Example: X=1, Y=2, Z=3, U=4, Hand Lefty and Local 2 give "XY(1, 2, 3, 4, 0, 0) /2 /L".
        /// </summary>
        public override string ToString()
        {
            // Returns point as a string
            string parts = "";
            // Only a positive local number is written, while the joint flags below are written
            // whenever non-zero, including negative values.
            if(Local > 0)
            {
                parts += " /" + Local;
            }
            if(Hand == SpelHand.Lefty)
            {
                parts += " /L";
            }
            if(Elbow == SpelElbow.Below)
            {
                parts += " /B";
            }
            if(Wrist == SpelWrist.Flip)
            {
                parts += " /F";
            }
            if(J1Flag != 0)
            {
                parts += " /J1F" + J1Flag;
            }
            if(J2Flag != 0)
            {
                parts += " /J2F" + J2Flag;
            }
            if(J4Flag != 0)
            {
                parts += " /J4F" + J4Flag;
            }
            if(J6Flag != 0)
            {
                parts += " /J6F" + J6Flag;
            }
            if(J1Angle != 0)
            {
                // Invariant culture keeps the decimal separator a period regardless of the user's
                // locale.
                parts += " /J1A(" + J1Angle.ToString(CultureInfo.InvariantCulture) + ")";
            }
            if(J4Angle != 0)
            {
                parts += " /J4A(" + J4Angle.ToString(CultureInfo.InvariantCulture) + ")";
            }
            // Suffixes always follow the coordinates in the fixed order checked above.
            string single = String.Format(CultureInfo.InvariantCulture, "XY({0}, {1}, {2}, {3}, {4}, {5})", X, Y, Z, U, V, W) + parts;
            return single;
        }

        /// <summary>
        /// Each coordinate pairs a value with a defined flag that only its setter sets true and
        /// only Clear resets.
        /// </summary>
        private float m_x;
        private bool m_xDefined;
        public float X
        {
            get
            {
                float x = m_x;
                return x;
            }
            set
            {
                m_x = value;
                m_xDefined = true;
            }
        }

        private float m_y;
        private bool m_yDefined;
        public float Y
        {
            get
            {
                float y = m_y;
                return y;
            }
            set
            {
                m_y = value;
                m_yDefined = true;
            }
        }
        
        private float m_z;
        private bool m_zDefined;
        public float Z
        {
            get
            {
                float z = m_z;
                return z;
            }
            set
            {
                m_z = value;
                m_zDefined = true;
            }
        }

        private float m_u;
        private bool m_uDefined;
        public float U
        {
            get
            {
                float u = m_u;
                return u;
            }
            set
            {
                m_u = value;
                m_uDefined = true;
            }
        }

        private float m_v;
        private bool m_vDefined;
        public float V
        {
            get
            {
                float v = m_v;
                return v;
            }
            set
            {
                m_v = value;
                m_vDefined = true;
            }
        }

        private float m_w;
        private bool m_wDefined;
        public float W
        {
            get
            {
                float w = m_w;
                return w;
            }
            set
            {
                m_w = value;
                m_wDefined = true;
            }
        }

        /// <summary>
        /// Plain fields rather than properties, so changing them marks nothing defined; Clear sets
        /// their defaults.
        /// </summary>
        public SpelHand Hand;
        public SpelElbow Elbow;
        public SpelWrist Wrist;
        public int Local;
        public int J1Flag;
        public int J2Flag;
        public int J4Flag;
        public int J6Flag;
        public float J1Angle;
        public float J4Angle;
    }

}
