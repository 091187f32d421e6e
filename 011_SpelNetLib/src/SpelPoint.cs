/*
 * Models a robot point as six float coordinates plus hand, elbow and wrist orientation, a local
 * number, joint flags and joint angles, and formats it as text. Every constructor first calls
 * Clear to reset all fields to their defaults, then assigns coordinates through the properties,
 * whose setters also mark each coordinate as defined. ToString builds an XY(...) string of the six
 * coordinates followed by option suffixes for every non-default setting, while ToString("XY")
 * gives the coordinates alone.
 */
using System;
using System.Globalization;
using SPELPARSERMODLib;

namespace SpelNetLib {
  public class SpelPoint {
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

    /// <summary>
    /// Each coordinate pairs its value with a flag that its property setter sets and Clear resets,
    /// recording whether it was assigned.
    /// </summary>
    private float m_x;
    private bool m_xDefined;
    private float m_y;
    private bool m_yDefined;
    private float m_z;
    private bool m_zDefined;
    private float m_u;
    private bool m_uDefined;
    private float m_v;
    private bool m_vDefined;
    private float m_w;
    private bool m_wDefined;

    public SpelPoint(float X, float Y, float Z, float U, float V, float W) {
      Clear();
      this.X = X;
      this.Y = Y;
      this.Z = Z;
      this.U = U;
      this.V = V;
      this.W = W;
    }

    /// <summary>
    /// V and W keep their cleared value of zero and stay not defined.
    /// </summary>
    public SpelPoint(float X, float Y, float Z, float U) {
      Clear();
      this.X = X;
      this.Y = Y;
      this.Z = Z;
      this.U = U;
    }

    public SpelPoint() {
      Clear();
    }

    /// <summary>
    /// Righty, Above and NoFlip are the defaults that ToString omits, so a cleared point prints as
    /// XY(0,0,0,0,0,0).
    /// </summary>
    public void Clear() {
      m_x = 0.0f;
      m_y = 0.0f;
      m_z = 0.0f;
      m_u = 0.0f;
      m_v = 0.0f;
      m_w = 0.0f;
      Hand = SpelHand.Righty;
      Elbow = SpelElbow.Above;
      Wrist = SpelWrist.NoFlip;
      Local = 0;
      J1Flag = 0;
      J2Flag = 0;
      J4Flag = 0;
      J6Flag = 0;
      J1Angle = 0.0f;
      J4Angle = 0.0f;
      m_xDefined = false;
      m_yDefined = false;
      m_zDefined = false;
      m_uDefined = false;
      m_vDefined = false;
      m_wDefined = false;
    }

    public string ToString(string Format) {
      string ret = null;
      // The comparison ignores case, so "xy" also works; any other value, null included, falls
      // back to the full form with options.
      if (String.Compare(Format, "XY", true) == 0) {
        ret = String.Format(CultureInfo.InvariantCulture, "XY({0},{1},{2},{3},{4},{5})", X, Y, Z, U, V, W);
      } else {
        ret = this.ToString();
      }
      return ret;
    }

    public override string ToString() {
      string options = null;
      string ret = null;
      options = "";
      // Suffixes follow a fixed order: local, L, B, F, then joint flags and angles. For example,
      // Local 2, Lefty and J1Flag 1 on coordinates 1.5,2,0,90,0,0 give XY(1.5,2,0,90,0,0) /2 /L
      // /J1F1. Only a positive local is written, while flags print whenever they are nonzero,
      // negative ones included.
      if (Local > 0) {
        options = options + String.Format(" /{0}", Local);
      }
      if (Hand == SpelHand.Lefty) {
        options = options + " /L";
      }
      if (Elbow == SpelElbow.Below) {
        options = options + " /B";
      }
      if (Wrist == SpelWrist.Flip) {
        options = options + " /F";
      }

      if (J1Flag != 0) {
        options = options + String.Format(" /J1F{0}", J1Flag);
      }
      if (J2Flag != 0) {
        options = options + String.Format(" /J2F{0}", J2Flag);
      }
      if (J4Flag != 0) {
        options = options + String.Format(" /J4F{0}", J4Flag);
      }
      if (J6Flag != 0) {
        options = options + String.Format(" /J6F{0}", J6Flag);
      }
      if (J1Angle != 0) {
        options = options + String.Format(CultureInfo.InvariantCulture, " /J1A({0})", J1Angle);
      }
      if (J4Angle != 0) {
        options = options + String.Format(CultureInfo.InvariantCulture, " /J4A({0})", J4Angle);
      }

      // Numbers use the invariant culture, so the decimal separator is always a period and never
      // adds commas inside the list.
      ret = String.Format(CultureInfo.InvariantCulture, "XY({0},{1},{2},{3},{4},{5}){6}", X, Y, Z, U, V, W, options);
      return ret;
    }

    public float X {
      get {
        return m_x;
      }
      set {
        m_x = value;
        m_xDefined = true;
      }
    }

    public float Y {
      get {
        return m_y;
      }
      set {
        m_y = value;
        m_yDefined = true;
      }
    }

    public float Z {
      get {
        return m_z;
      }
      set {
        m_z = value;
        m_zDefined = true;
      }
    }

    public float U {
      get {
        return m_u;
      }
      set {
        m_u = value;
        m_uDefined = true;
      }
    }

    public float V {
      get {
        return m_v;
      }
      set {
        m_v = value;
        m_vDefined = true;
      }
    }

    public float W {
      get {
        return m_w;
      }
      set {
        m_w = value;
        m_wDefined = true;
      }
    }
  }
}
