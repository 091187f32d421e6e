// Part of the smart camera stand-in: the measurements it makes on its picture for the vision objects it is asked
// to run (blob, correlation and geometric model search, edge, polar, point, line, frame, image op), the models it
// teaches, and the video, histogram and model edges it sends. Results come in the reply lines the vision guide
// reads; the camera has no calibration, so camera and robot coordinates are 0. Each object keeps its last result lines
// and the statistics of its runs (first result).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using static SmartCamera.Camera;

namespace SmartCamera
{
    internal static class Tools
    {
        internal const int Corr = 1, BlobType = 2, EdgeType = 3, PolarType = 4, LineType = 5, PointType = 6, FrameType = 7, ImageOp = 8, Geo = 11;

        static double Num(Item o, int code, double def) =>
            o.Props.TryGetValue(code, out string v) && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : def;
        static int Int(Item o, int code, int def) => (int)Num(o, code, def);
        static string Text(Item o, int code) => o.Props.TryGetValue(code, out string v) ? v : "";

        // The search or model window as set (default 1,1,100,100 and the middle half of it).
        internal static Rectangle Win(Item o, bool model)
        {
            Rectangle s = new Rectangle(Int(o, P_SWLEFT, 1), Int(o, P_SWTOP, 1), Int(o, P_SWWIDTH, 100), Int(o, P_SWHEIGHT, 100));
            return !model ? s : new Rectangle(Int(o, P_MWLEFT, s.Left + s.Width / 4), Int(o, P_MWTOP, s.Top + s.Height / 4),
                Int(o, P_MWWIDTH, s.Width / 2), Int(o, P_MWHEIGHT, s.Height / 2));
        }

        static Rectangle Clip(Camera cam, Rectangle r) => Rectangle.Intersect(r, new Rectangle(0, 0, cam.Width, cam.Height));
        static byte Px(Camera cam, int x, int y) => cam.Image[y * cam.Width + x];
        static string Join(params object[] fields) => string.Join(",", fields.Select(f => f is double d ? F(d) : f.ToString()));
        static string Head(Item o, Rectangle r) => Join(Text(o, P_CAPTION), r.Left, r.Top, r.Width, r.Height);
        static string Tail(Item o) => Join(Int(o, P_FOUNDCOLOR, 1), Int(o, P_GRAPHICS, 1));

        /// <summary>Runs the whole sequence: the line "allFound,time,abortStep", then each object's lines.</summary>
        internal static List<string> RunSequence(Camera cam, Item seq)
        {
            var watch = Stopwatch.StartNew();
            var lines = new List<string>();
            bool allFound = true;
            int abortStep = 0;
            for (int i = 0; i < seq.Objects.Count; i++)
            {
                lines.AddRange(Run(cam, seq.Objects[i], out bool found));
                allFound &= found;
                if (!found && abortStep == 0 && Int(seq.Objects[i], P_ABORTONFAIL, 0) != 0)
                    abortStep = i + 1;
            }
            lines.Insert(0, Join(allFound ? 1 : 0, watch.ElapsedMilliseconds, abortStep));
            seq.Results = lines;
            return lines;
        }

        // Statistics: each quantity's codes MAX, MEAN, MIN, STDDEV (by its MAX code), and the run counts.
        const int S_ANGLE = 1000, S_AREA = 2000, S_CAMERAX = 3800, S_CAMERAY = 4600, S_LENGTH = 9100, S_PIXELLENGTH = 12700, S_PIXELX = 13700,
            S_PIXELY = 14500, S_ROBOTU = 16200, S_ROBOTX = 16900, S_ROBOTY = 17700, S_SCORE = 19400, S_TIME = 23600, P_TOTALFOUND = 30600, P_TOTALCYCLES = 30700;
        static int[] StatCodes(int s) => s == S_ANGLE ? new[] { 1000, 1200, 1300, 1800 } : new[] { s, s + 100, s + 200, s + 300 };
        static readonly int[] Quantities = { S_PIXELX, S_PIXELY, S_ANGLE, S_CAMERAX, S_CAMERAY, S_ROBOTX, S_ROBOTY, S_ROBOTU, S_SCORE, S_AREA, S_LENGTH, S_PIXELLENGTH };
        // Where each quantity stands in the first result's line, by object type (-1: not given).
        static readonly Dictionary<int, int[]> Fields = new Dictionary<int, int[]> {
            { BlobType, new[] { 14, 15, 3, 5, 6, 16, 17, 18, -1, 4, -1, -1 } }, { Corr, new[] { 6, 7, 3, 4, 5, 8, 9, 10, 11, -1, -1, -1 } },
            { Geo, new[] { 6, 7, 3, 4, 5, 8, 9, 10, 12, -1, -1, -1 } }, { EdgeType, new[] { 5, 6, -1, 2, 3, 7, 8, 9, 11, -1, -1, -1 } },
            { PolarType, new[] { 4, 5, 6, 7, 8, 9, 10, 11, 15, -1, -1, -1 } }, { PointType, new[] { 2, 3, -1, 4, 5, 6, 7, -1, -1, -1, -1, -1 } },
            { LineType, new[] { -1, -1, 6, -1, -1, -1, -1, 17, -1, -1, 7, 8 } } };

        /// <summary>Runs one object on the picture and gives its result lines; found tells whether its first result was found.</summary>
        internal static List<string> Run(Camera cam, Item o, out bool found)
        {
            var watch = Stopwatch.StartNew();
            List<string> lines = o.Results = Measure(cam, o, watch, out found);
            o.Cycles++;
            if (found) o.Found++;
            if (!found || !Fields.TryGetValue(o.Type, out int[] fields)) return lines;
            Item calib = cam.Cal(o);
            byte[] cal = calib?.CalData;
            for (int i = o.Type == PolarType || o.Type == PointType || o.Type == LineType ? 0 : 1; cal != null && fields[3] >= 0 && i < lines.Count; i++)
            {
                string[] v = lines[i].Split(',');
                double[] w = World(cal, D(v[fields[0]]), D(v[fields[1]]), Int(calib, P_CAMORIENTATION, 1), cam.Pose);
                for (int k = 0; k < 4; k++) v[fields[3 + k]] = F(w[k]);
                lines[i] = string.Join(",", v);
            }
            string[] first = lines[o.Type == PolarType || o.Type == PointType || o.Type == LineType ? 0 : 1].Split(',');
            void Keep(int quantity, double value)
            {
                if (!o.Stats.ContainsKey(quantity)) o.Stats[quantity] = new List<double>();
                o.Stats[quantity].Add(value);
            }
            for (int i = 0; i < Quantities.Length; i++)
                if (fields[i] >= 0) Keep(Quantities[i], D(first[fields[i]]));
            Keep(S_TIME, watch.ElapsedMilliseconds);
            return lines;
        }

        /// <summary>
        /// Camera and robot X, Y of a pixel by a calibration's data: the camera's coordinates are the two surface fits
        /// (coefficient tables at bytes 920 and 2072, 12 x 12, terms x^(i-1) y^(j-1) for i + j <= 4), the robot's the
        /// 3 x 3 link matrix (bytes 48-119) times (camera x, camera y, 1); a camera on the robot (orientation 4-7: on J2, J4,
        /// J5, J6) has that in its link's frame, which the robot's pose sent with the run turns (by U, less J4 or J6) and moves.
        /// </summary>
        static double[] World(byte[] cal, double x, double y, int orientation, double[] pose)
        {
            double Fit(int at)
            {
                double z = 0;
                for (int j = 1; j <= 3; j++)
                    for (int i = 1; i <= 4 - j; i++) z += BitConverter.ToDouble(cal, at + 8 * (12 * j + i)) * Math.Pow(x, i - 1) * Math.Pow(y, j - 1);
                return z;
            }
            double cx = Fit(920), cy = Fit(2072);
            double Link(int row) => BitConverter.ToDouble(cal, 48 + 24 * row) * cx + BitConverter.ToDouble(cal, 56 + 24 * row) * cy + BitConverter.ToDouble(cal, 64 + 24 * row);
            double a = orientation < 4 ? 0 : (pose[3] - (orientation == 5 ? pose[4] : orientation == 7 ? pose[5] : 0)) * Math.PI / 180;
            double lx = Link(0), ly = Link(1), ox = orientation < 4 ? 0 : pose[0], oy = orientation < 4 ? 0 : pose[1];
            return new[] { cx, cy, Math.Cos(a) * lx - Math.Sin(a) * ly + ox, Math.Sin(a) * lx + Math.Cos(a) * ly + oy };
        }

        // Result codes: those of Quantities (at the same places), and all found, found, number found, time.
        static readonly int[] ResultCodes = { 13400, 14200, 700, 3500, 4300, 16600, 17400, 16100, 19300, 1900, 9000, 12600 };
        const int R_ALLFOUND = 600, R_CURRENT = 6600, R_FOUND = 7700, R_NUMFOUND = 11900, R_TIME = 23500;

        /// <summary>
        /// A result of the last run for a VGet code and result number (0: the object's CurrentResult; null: not a result, or
        /// not run): a sequence's all found and time from its line, an object's from the result lines it sent (time and count
        /// from its header).
        /// </summary>
        internal static string Result(Item o, int code, int result)
        {
            if (o.Results == null) return null;
            if (result == 0) result = Int(o, R_CURRENT, 1);
            string[] head = o.Results[0].Split(',');
            if (o.Type == 12) return code == R_ALLFOUND ? head[0] : code == R_TIME ? head[1] : null;
            if (!Fields.TryGetValue(o.Type, out int[] fields)) return null;
            bool single = o.Type == PolarType || o.Type == PointType || o.Type == LineType;
            List<string[]> lines = o.Results.Skip(single ? 0 : 1).Select(l => l.Split(',')).ToList();
            int found = o.Type == LineType ? 5 : 1, at = Array.IndexOf(ResultCodes, code);
            if (code == R_NUMFOUND) return lines.Count(l => l[found] != "0").ToString();
            if (code == R_TIME) return !single ? head[7] : o.Type == PolarType ? head[14] : null;
            if (result < 1 || result > lines.Count) return null;
            return code == R_FOUND ? lines[result - 1][found] : at >= 0 && fields[at] >= 0 ? lines[result - 1][fields[at]] : null;
        }

        /// <summary>A statistic of the object's runs for a VGet code (null: not a statistic, or never measured).</summary>
        internal static string Stat(Item o, int code)
        {
            if (code == P_TOTALFOUND || code == P_TOTALCYCLES) return (code == P_TOTALFOUND ? o.Found : o.Cycles).ToString();
            foreach (var kv in o.Stats)
            {
                int k = Array.IndexOf(StatCodes(kv.Key), code);
                double mean = kv.Value.Average();
                if (k >= 0) return F(k == 0 ? kv.Value.Max() : k == 1 ? mean : k == 2 ? kv.Value.Min() : Math.Sqrt(kv.Value.Sum(x => (x - mean) * (x - mean)) / kv.Value.Count));
            }
            return null;
        }

        static List<string> Measure(Camera cam, Item o, Stopwatch watch, out bool found)
        {
            Rectangle w = Win(o, false);
            var results = new List<string>();
            string head;
            found = true;
            switch (o.Type)
            {
                case BlobType: head = Blobs(cam, o, w, results); break;
                case Corr: case Geo: head = Matches(cam, o, w, results); break;
                case EdgeType: head = Edges(cam, o, w, results); break;
                case PolarType: return new List<string> { Polar(cam, o, w, watch, out found) };
                case PointType:
                    Point p = new Point(Math.Min(Math.Max(w.Left, 0), cam.Width - 1), Math.Min(Math.Max(w.Top, 0), cam.Height - 1));
                    return new List<string> { Join(Text(o, P_CAPTION), 1, (double)w.Left, (double)w.Top, 0.0, 0.0, 0.0, 0.0, Tail(o), Px(cam, p.X, p.Y)) };
                case LineType:
                    double dx = w.Width, dy = w.Height;
                    return new List<string> { Join(Text(o, P_CAPTION), (double)w.Left, (double)w.Top, (double)w.Right, (double)w.Bottom, 1,
                        -Math.Atan2(dy, dx) * 180 / Math.PI, 0.0, Math.Sqrt(dx * dx + dy * dy), 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0, Tail(o)) };
                case FrameType:
                    return new List<string> { Join(Text(o, P_CAPTION), 1, -Math.Atan2(w.Height - 1, w.Width - 1) * 180 / Math.PI,
                        w.Left, w.Top, w.Right - 1, w.Bottom - 1, Tail(o)) };
                case ImageOp: return new List<string> { Join(Head(o, w), watch.ElapsedMilliseconds, Tail(o)) };
                default: return results;
            }
            found = results.Count > 0 && results[0].Split(',')[1] == "1";
            results.Insert(0, string.Format(head, watch.ElapsedMilliseconds));
            return results;
        }

        // Connected regions (4-neighbour) of the pixels of r for which inside is true.
        static List<List<Point>> Regions(Rectangle r, Func<int, int, bool> inside)
        {
            var seen = new bool[r.Width * r.Height];
            var regions = new List<List<Point>>();
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                {
                    if (seen[(y - r.Top) * r.Width + x - r.Left] || !inside(x, y)) continue;
                    var region = new List<Point>();
                    var todo = new Stack<Point>();
                    todo.Push(new Point(x, y));
                    seen[(y - r.Top) * r.Width + x - r.Left] = true;
                    while (todo.Count > 0)
                    {
                        Point p = todo.Pop();
                        region.Add(p);
                        foreach (Point q in new[] { new Point(p.X + 1, p.Y), new Point(p.X - 1, p.Y), new Point(p.X, p.Y + 1), new Point(p.X, p.Y - 1) })
                        {
                            if (!r.Contains(q) || seen[(q.Y - r.Top) * r.Width + q.X - r.Left] || !inside(q.X, q.Y)) continue;
                            seen[(q.Y - r.Top) * r.Width + q.X - r.Left] = true;
                            todo.Push(q);
                        }
                    }
                    regions.Add(region);
                }
            return regions;
        }

        /// <summary>
        /// Blobs: pixels in [ThresholdLow, ThresholdHigh] take ThresholdColor (1 black, 2 white), the rest the other
        /// colour; blobs are the black regions (Polarity 1, dark on light) or the white ones, of MinArea to MaxArea
        /// pixels, largest, smallest or first first (SizeToFind 1, 2, 0), NumberToFind of them.
        /// </summary>
        static string Blobs(Camera cam, Item o, Rectangle w, List<string> results)
        {
            int lo = Int(o, P_THRESHOLDLOW, 10), hi = Int(o, P_THRESHOLDHIGH, 100), color = Int(o, P_THRESHOLDCOLOR, 1), polarity = Int(o, P_POLARITY, 1);
            int toFind = Int(o, P_NUMTOFIND, 1), sizeToFind = Int(o, P_SIZETOFIND, 1);
            double minArea = Num(o, P_MINAREA, 25), maxArea = Num(o, P_MAXAREA, 100000);
            Rectangle r = Clip(cam, w);
            bool Blob(int x, int y) { byte v = Px(cam, x, y); bool black = (v >= lo && v <= hi) == (color == 1); return black == (polarity == 1); }
            var blobs = Regions(r, Blob).Where(b => b.Count >= minArea && b.Count <= maxArea).ToList();
            if (sizeToFind == 1) blobs = blobs.OrderByDescending(b => b.Count).ToList();
            else if (sizeToFind == 2) blobs = blobs.OrderBy(b => b.Count).ToList();
            int lines = toFind > 0 ? toFind : blobs.Count;
            for (int i = 0; i < lines; i++)
            {
                if (i >= blobs.Count) { results.Add(Join(i + 1, 0) + string.Concat(Enumerable.Repeat(",0", 18))); continue; }
                List<Point> b = blobs[i];
                var set = new HashSet<Point>(b);
                double area = b.Count, cx = b.Average(p => p.X), cy = b.Average(p => p.Y);
                double mxx = b.Sum(p => (p.X - cx) * (p.X - cx)), myy = b.Sum(p => (p.Y - cy) * (p.Y - cy)), mxy = b.Sum(p => (p.X - cx) * (p.Y - cy));
                Rectangle box = Rectangle.FromLTRB(b.Min(p => p.X), b.Min(p => p.Y), b.Max(p => p.X) + 1, b.Max(p => p.Y) + 1);
                int perimeter = b.Count(p => !set.Contains(new Point(p.X + 1, p.Y)) || !set.Contains(new Point(p.X - 1, p.Y))
                    || !set.Contains(new Point(p.X, p.Y + 1)) || !set.Contains(new Point(p.X, p.Y - 1)));
                bool onEdge = box.Left == r.Left || box.Top == r.Top || box.Right == r.Right || box.Bottom == r.Bottom;
                int holes = Regions(box, (x, y) => !set.Contains(new Point(x, y)))
                    .Count(h => h.All(p => p.X > box.Left && p.Y > box.Top && p.X < box.Right - 1 && p.Y < box.Bottom - 1));
                results.Add(Join(i + 1, 1, onEdge ? 1 : 0, -0.5 * Math.Atan2(2 * mxy, mxx - myy) * 180 / Math.PI, area, 0.0, 0.0,
                    perimeter * perimeter / (4 * Math.PI * area), holes, (double)box.Right - 1, (double)box.Bottom - 1, (double)box.Left, (double)box.Top,
                    (double)perimeter, cx, cy, 0.0, 0.0, 0.0, perimeter / (2.0 * (box.Width + box.Height))));
            }
            return Join(Head(o, w), toFind, lines) + ",{0}," + Tail(o);
        }

        /// <summary>
        /// Correlation and geometric search: the taught model is compared, by mean absolute difference over its
        /// cared-for pixels, at each place in the search window; score 1000 is equal, found when score >= Accept.
        /// </summary>
        static string Matches(Camera cam, Item o, Rectangle w, List<string> results)
        {
            int toFind = Math.Max(1, Int(o, P_NUMTOFIND, 1)), accept = Int(o, P_ACCEPT, 700);
            var hits = new List<Tuple<int, int, int>>();
            if (o.Model != null)
            {
                Rectangle r = Clip(cam, w);
                int step = Math.Max(1, Math.Min(o.ModelW, o.ModelH) / 8);
                for (int y = r.Top; y + o.ModelH <= r.Bottom; y += step)
                    for (int x = r.Left; x + o.ModelW <= r.Right; x += step)
                    {
                        long sum = 0, count = 0;
                        for (int j = 0; j < o.ModelH; j++)
                            for (int i = 0; i < o.ModelW; i++)
                                if (o.DontCare[j * o.ModelW + i] == 0) { sum += Math.Abs(Px(cam, x + i, y + j) - o.Model[j * o.ModelW + i]); count++; }
                        hits.Add(Tuple.Create(count == 0 ? 0 : (int)(1000 - 1000 * sum / (255 * count)), x, y));
                    }
            }
            var best = new List<Tuple<int, int, int>>();
            foreach (var h in hits.OrderByDescending(h => h.Item1))
                if (best.Count < toFind && best.All(b => Math.Abs(b.Item2 - h.Item2) >= o.ModelW || Math.Abs(b.Item3 - h.Item3) >= o.ModelH))
                    best.Add(h);
            for (int i = 0; i < toFind; i++)
            {
                var h = i < best.Count ? best[i] : Tuple.Create(0, 0, 0);
                bool found = i < best.Count && h.Item1 >= accept;
                double px = found ? h.Item2 + Int(o, P_MODELORGX, o.ModelW / 2) : 0, py = found ? h.Item3 + Int(o, P_MODELORGY, o.ModelH / 2) : 0;
                results.Add(Join(i + 1, found ? 1 : 0, 0, 0.0, 0.0, 0.0, px, py, 0.0, 0.0, 0.0) + (o.Type == Geo ? ",1" : "") + "," + h.Item1);
            }
            return Join(Head(o, w), toFind, toFind) + ",{0}," + Tail(o);
        }

        /// <summary>
        /// Edges along the line from the window's first corner to its last: a point whose neighbours differ by at
        /// least EdgeThreshold grey levels, with score (difference x 1000 / 255) >= Accept; the first NumberToFind.
        /// </summary>
        static string Edges(Camera cam, Item o, Rectangle w, List<string> results)
        {
            int toFind = Math.Max(1, Int(o, P_NUMTOFIND, 1)), threshold = Int(o, P_EDGETHRESHOLD, 2), accept = Int(o, P_ACCEPT, 100);
            int n = Math.Max(Math.Abs(w.Width - 1), Math.Abs(w.Height - 1)) + 1;
            var edges = new List<Tuple<double, double, int>>();
            Point At(int k) => new Point(w.Left + (n == 1 ? 0 : k * (w.Width - 1) / (n - 1)), w.Top + (n == 1 ? 0 : k * (w.Height - 1) / (n - 1)));
            bool Inside(Point p) => p.X >= 0 && p.Y >= 0 && p.X < cam.Width && p.Y < cam.Height;
            for (int k = 1; k < n - 1 && edges.Count < toFind; k++)
            {
                Point a = At(k - 1), b = At(k + 1), c = At(k);
                if (!Inside(a) || !Inside(b)) continue;
                int contrast = Math.Abs(Px(cam, b.X, b.Y) - Px(cam, a.X, a.Y));
                if (contrast >= threshold && contrast * 1000 / 255 >= accept) edges.Add(Tuple.Create((double)c.X, (double)c.Y, contrast));
            }
            for (int i = 0; i < toFind; i++)
            {
                var e = i < edges.Count ? edges[i] : Tuple.Create(0.0, 0.0, 0);
                results.Add(Join(i + 1, i < edges.Count ? 1 : 0, 0.0, 0.0, e.Item3, e.Item1, e.Item2, 0.0, 0.0, 0.0, e.Item3, e.Item3 * 1000 / 255));
            }
            return Join(Head(o, w), toFind, toFind) + ",{0}," + Join(Int(o, P_EDGETYPE, 1), Tail(o));
        }

        // The grey levels on the circle of radius r about (cx, cy), one per degree.
        static byte[] Ring(Camera cam, double cx, double cy, int r) => Enumerable.Range(0, 360).Select(d =>
        {
            int x = (int)Math.Round(cx + r * Math.Cos(d * Math.PI / 180)), y = (int)Math.Round(cy - r * Math.Sin(d * Math.PI / 180));
            return x >= 0 && y >= 0 && x < cam.Width && y < cam.Height ? Px(cam, x, y) : (byte)0;
        }).ToArray();

        /// <summary>Polar: the taught ring is turned against the ring at the centre; the best turn is the angle.</summary>
        static string Polar(Camera cam, Item o, Rectangle w, Stopwatch watch, out bool found)
        {
            double cx = Num(o, P_CENTERX, w.Left + w.Width / 2), cy = Num(o, P_CENTERY, w.Top + w.Height / 2);
            int radius = Int(o, P_RADIUS, 50), score = 0, angle = 0;
            if (o.Model != null)
            {
                byte[] ring = Ring(cam, cx, cy, radius);
                for (int turn = 0; turn < 360; turn++)
                {
                    int s = 1000 - 1000 * Enumerable.Range(0, 360).Sum(d => Math.Abs(ring[(d + turn) % 360] - o.Model[d])) / (255 * 360);
                    if (s > score) { score = s; angle = turn; }
                }
            }
            found = o.Model != null && score >= Int(o, P_ACCEPT, 700);
            return Join(Text(o, P_CAPTION), found ? 1 : 0, cx, cy, found ? cx : 0, found ? cy : 0, (double)angle, 0.0, 0.0, 0.0, 0.0, 0.0, radius,
                Num(o, P_ANGLEOFFSET, 0), watch.ElapsedMilliseconds, score, Tail(o));
        }

        /// <summary>Teaches the model: the model window's pixels (a polar object: its ring); kept as the model file too.</summary>
        internal static void TeachModel(Camera cam, Item o)
        {
            if (o.Type == PolarType)
            {
                Rectangle w = Win(o, false);
                o.Model = Ring(cam, Num(o, P_CENTERX, w.Left + w.Width / 2), Num(o, P_CENTERY, w.Top + w.Height / 2), Int(o, P_RADIUS, 50));
                o.ModelW = 360;
                o.ModelH = 1;
            }
            else
            {
                Rectangle m = Clip(cam, Win(o, true));
                o.ModelW = m.Width;
                o.ModelH = m.Height;
                o.Model = new byte[m.Width * m.Height];
                for (int y = 0; y < m.Height; y++)
                    Array.Copy(cam.Image, (m.Top + y) * cam.Width + m.Left, o.Model, y * m.Width, m.Width);
            }
            o.DontCare = new byte[o.Model.Length];
            var file = new MemoryStream();
            var writer = new BinaryWriter(file);
            writer.Write(o.ModelW);
            writer.Write(o.ModelH);
            writer.Write(o.Model);
            cam.ModelFile(o, file.ToArray());
        }

        internal static void ReadModel(Item o, byte[] file)
        {
            o.ModelW = BitConverter.ToInt32(file, 0);
            o.ModelH = BitConverter.ToInt32(file, 4);
            o.Model = file.Skip(8).Take(o.ModelW * o.ModelH).ToArray();
            o.DontCare = new byte[o.Model.Length];
        }

        /// <summary>
        /// The video: width x height grey bytes of the picture scaled by zoom (zoom 0 or less: fitted) from the
        /// offset; in model view the model, scaled by its zoom, in the middle of a black picture.
        /// </summary>
        internal static byte[] Frame(Camera cam, int width, int height, int xOffset, int yOffset, double zoom, Item model, double modelZoom)
        {
            double sx = zoom > 0 ? zoom : (double)width / cam.Width, sy = zoom > 0 ? zoom : (double)height / cam.Height;
            byte[] frame = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int ix = (int)((x + xOffset) / sx), iy = (int)((y + yOffset) / sy);
                    if (model != null)
                    {
                        ix = (int)(ix / modelZoom - (cam.Width / modelZoom - model.ModelW) / 2);
                        iy = (int)(iy / modelZoom - (cam.Height / modelZoom - model.ModelH) / 2);
                        if (ix >= 0 && iy >= 0 && ix < model.ModelW && iy < model.ModelH) frame[y * width + x] = model.Model[iy * model.ModelW + ix];
                    }
                    else if (ix < cam.Width && iy < cam.Height)
                        frame[y * width + x] = Px(cam, ix, iy);
                }
            return frame;
        }

        /// <summary>The 256 counts of the grey levels in the search window, as ints.</summary>
        internal static byte[] Histogram(Camera cam, Item o)
        {
            int[] counts = new int[256];
            Rectangle r = Clip(cam, Win(o, false));
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    counts[Px(cam, x, y)]++;
            return counts.SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>
        /// The model's edge pixels (grey-level gradient of 40 or more), in model coordinates; each run of edge pixels
        /// along a row is one chain.
        /// </summary>
        internal static void EdgePixels(Item o, out byte[] chains, out byte[] xs, out byte[] ys)
        {
            var c = new List<int>();
            var px = new List<double>();
            var py = new List<double>();
            int chain = 0;
            for (int y = 1; y < o.ModelH - 1; y++, chain++)
                for (int x = 1; x < o.ModelW - 1; x++)
                {
                    int g = Math.Abs(o.Model[y * o.ModelW + x + 1] - o.Model[y * o.ModelW + x - 1]) + Math.Abs(o.Model[(y + 1) * o.ModelW + x] - o.Model[(y - 1) * o.ModelW + x]);
                    if (g < 40) { chain++; continue; }
                    c.Add(chain);
                    px.Add(x);
                    py.Add(y);
                }
            chains = c.SelectMany(BitConverter.GetBytes).ToArray();
            xs = px.SelectMany(BitConverter.GetBytes).ToArray();
            ys = py.SelectMany(BitConverter.GetBytes).ToArray();
        }
    }
}
