// Stand-in for Emgu.CV.HaarCascade (Emgu CV 2.x, .NET wrapper of OpenCV's Haar cascade object
// detector), as Hardware Setup (RaltaTor.HardwareManagement1) uses it: load a cascade XML file and
// let Image.DetectHaarCascade run it. This is a plain boosted-cascade evaluator written here: it
// reads OpenCV cascade files (the "opencv-cascade-classifier" format with BOOST stages and HAAR
// features, as shipped in Debian's opencv-data, or the older "opencv-haar-classifier" format;
// upright features only), slides the detection window over the image at growing scales, applies
// each stage to the variance-normalised feature values, and groups overlapping hits.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Emgu.CV
{
    public class HaarCascade
    {
        private class Feature
        {
            public Rectangle[] Rects;
            public double[] Weights;
        }

        private class Node
        {
            public int Feature;
            public double Threshold;
            public int Left;
            public int Right;
        }

        private class Tree
        {
            public List<Node> Nodes = new List<Node>();
            public List<double> Leaves = new List<double>();
        }

        private class Stage
        {
            public double Threshold;
            public List<Tree> Trees = new List<Tree>();
        }

        private readonly List<Feature> mFeatures = new List<Feature>();
        private readonly List<Stage> mStages = new List<Stage>();
        private int mWidth, mHeight;

        /// <summary>Loads the cascade; throws if the file is missing or not a cascade it can read.</summary>
        public HaarCascade(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = File.OpenRead(fileName)) doc.Load(fs);
            XmlElement cascade = null;
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                if (n is XmlElement) { cascade = (XmlElement)n; break; }
            if (cascade == null) throw new InvalidDataException(fileName + " holds no cascade");
            if (cascade["stageType"] != null) LoadNew(cascade);
            else LoadOld(cascade);
        }

        /// <summary>Node links: a value above 0 is the index of the next node, 0 or below is -(leaf index).</summary>
        private void LoadNew(XmlElement cascade)
        {
            if (cascade["stageType"].InnerText.Trim() != "BOOST" || cascade["featureType"].InnerText.Trim() != "HAAR")
                throw new NotSupportedException("Only BOOST cascades of HAAR features are read");
            mWidth = int.Parse(cascade["width"].InnerText.Trim());
            mHeight = int.Parse(cascade["height"].InnerText.Trim());
            foreach (XmlElement f in Items(cascade["features"]))
            {
                // A cascade that holds any tilted (45-degree) feature fails to load here, while
                // OpenCV evaluates such features with a rotated sum table.
                if (f["tilted"] != null && f["tilted"].InnerText.Trim() != "0") throw new NotSupportedException("Tilted features are not read");
                mFeatures.Add(ReadFeature(f["rects"]));
            }
            foreach (XmlElement s in Items(cascade["stages"]))
            {
                Stage stage = new Stage { Threshold = Number(s["stageThreshold"].InnerText) };
                foreach (XmlElement w in Items(s["weakClassifiers"]))
                {
                    double[] nodes = Numbers(w["internalNodes"].InnerText);
                    Tree tree = new Tree();
                    for (int i = 0; i + 3 < nodes.Length; i += 4)
                        tree.Nodes.Add(new Node { Left = (int)nodes[i], Right = (int)nodes[i + 1], Feature = (int)nodes[i + 2], Threshold = nodes[i + 3] });
                    tree.Leaves.AddRange(Numbers(w["leafValues"].InnerText));
                    stage.Trees.Add(tree);
                }
                mStages.Add(stage);
            }
        }

        private void LoadOld(XmlElement cascade)
        {
            double[] size = Numbers(cascade["size"].InnerText);
            mWidth = (int)size[0];
            mHeight = (int)size[1];
            foreach (XmlElement s in Items(cascade["stages"]))
            {
                Stage stage = new Stage { Threshold = Number(s["stage_threshold"].InnerText) };
                foreach (XmlElement t in Items(s["trees"]))
                {
                    Tree tree = new Tree();
                    foreach (XmlElement n in Items(t))
                    {
                        XmlElement feature = n["feature"];
                        if (feature["tilted"] != null && feature["tilted"].InnerText.Trim() != "0") throw new NotSupportedException("Tilted features are not read");
                        mFeatures.Add(ReadFeature(feature["rects"]));
                        Node node = new Node { Feature = mFeatures.Count - 1, Threshold = Number(n["threshold"].InnerText) };
                        node.Left = Link(n, "left", tree);
                        node.Right = Link(n, "right", tree);
                        tree.Nodes.Add(node);
                    }
                    stage.Trees.Add(tree);
                }
                mStages.Add(stage);
            }
        }

        private static int Link(XmlElement node, string side, Tree tree)
        {
            if (node[side + "_node"] != null) return int.Parse(node[side + "_node"].InnerText.Trim());
            tree.Leaves.Add(Number(node[side + "_val"].InnerText));
            return -(tree.Leaves.Count - 1);
        }

        private static Feature ReadFeature(XmlElement rects)
        {
            List<XmlElement> items = Items(rects);
            Feature f = new Feature { Rects = new Rectangle[items.Count], Weights = new double[items.Count] };
            for (int i = 0; i < items.Count; i++)
            {
                double[] r = Numbers(items[i].InnerText);
                f.Rects[i] = new Rectangle((int)r[0], (int)r[1], (int)r[2], (int)r[3]);
                f.Weights[i] = r[4];
            }
            return f;
        }

        private static List<XmlElement> Items(XmlNode parent)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement && n.Name == "_") list.Add((XmlElement)n);
            return list;
        }

        private static double Number(string text)
        {
            return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
        }

        private static double[] Numbers(string text)
        {
            string[] parts = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            double[] values = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++) values[i] = Number(parts[i]);
            return values;
        }

        /// <summary>Finds objects in a width x height grey plane: windows from minSize up, each scale
        /// scaleFactor times the last; hits grouped, keeping groups of more than minNeighbors hits
        /// (every hit when minNeighbors is 0).</summary>
        internal Rectangle[] Detect(byte[] plane, int width, int height, double scaleFactor, int minNeighbors, Size minSize)
        {
            long[] sum = new long[(width + 1) * (height + 1)];
            double[] sqsum = new double[(width + 1) * (height + 1)];
            for (int y = 0; y < height; y++)
            {
                long row = 0;
                double rowSq = 0;
                for (int x = 0; x < width; x++)
                {
                    int v = plane[y * width + x];
                    row += v;
                    rowSq += v * v;
                    int i = (y + 1) * (width + 1) + x + 1;
                    sum[i] = sum[i - width - 1] + row;
                    sqsum[i] = sqsum[i - width - 1] + rowSq;
                }
            }

            List<Rectangle> hits = new List<Rectangle>();
            double scale = Math.Max(1.0, Math.Max((double)minSize.Width / mWidth, (double)minSize.Height / mHeight));
            for (; mWidth * scale <= width && mHeight * scale <= height; scale *= scaleFactor)
            {
                int winW = (int)Math.Round(mWidth * scale), winH = (int)Math.Round(mHeight * scale);
                if (winW > width || winH > height) break;
                Rectangle norm = Scale(new Rectangle(1, 1, mWidth - 2, mHeight - 2), scale);
                double normArea = (double)norm.Width * norm.Height;
                Rectangle[][] rects = new Rectangle[mFeatures.Count][];
                double[][] weights = new double[mFeatures.Count][];
                for (int f = 0; f < mFeatures.Count; f++) ScaleFeature(mFeatures[f], scale, out rects[f], out weights[f]);

                // The window moves max(2, scale rounded) pixels at each scale, for example 4
                // pixels at scale 3.6, so large windows are tried more sparsely; OpenCV's detector
                // steps 2 pixels while the scale is at most 2 and 1 pixel above that.
                int step = Math.Max(2, (int)Math.Round(scale));
                for (int y = 0; y + winH <= height; y += step)
                    for (int x = 0; x + winW <= width; x += step)
                    {
                        double s = Sum(sum, width, x + norm.X, y + norm.Y, norm.Width, norm.Height);
                        double sq = Sum(sqsum, width, x + norm.X, y + norm.Y, norm.Width, norm.Height);
                        double variance = normArea * sq - s * s;
                        double nf = variance > 0 ? Math.Sqrt(variance) : 1;
                        if (Passes(sum, width, x, y, rects, weights, nf)) hits.Add(new Rectangle(x, y, winW, winH));
                    }
            }
            return Group(hits, minNeighbors);
        }

        private bool Passes(long[] sum, int width, int x, int y, Rectangle[][] rects, double[][] weights, double nf)
        {
            foreach (Stage stage in mStages)
            {
                double stageSum = 0;
                foreach (Tree tree in stage.Trees)
                {
                    int index = 0;
                    while (true)
                    {
                        Node node = tree.Nodes[index];
                        double value = 0;
                        Rectangle[] r = rects[node.Feature];
                        for (int k = 0; k < r.Length; k++)
                            value += weights[node.Feature][k] * Sum(sum, width, x + r[k].X, y + r[k].Y, r[k].Width, r[k].Height);
                        int next = value / nf < node.Threshold ? node.Left : node.Right;
                        if (next <= 0)
                        {
                            stageSum += tree.Leaves[-next];
                            break;
                        }
                        index = next;
                    }
                }
                if (stageSum < stage.Threshold) return false;
            }
            return true;
        }

        /// <summary>Scales the rectangles and sets the first weight so that the weighted areas still
        /// add up to zero after rounding.</summary>
        private static void ScaleFeature(Feature f, double scale, out Rectangle[] rects, out double[] weights)
        {
            rects = new Rectangle[f.Rects.Length];
            weights = (double[])f.Weights.Clone();
            double others = 0;
            for (int k = 0; k < rects.Length; k++)
            {
                rects[k] = Scale(f.Rects[k], scale);
                if (k > 0) others += weights[k] * rects[k].Width * rects[k].Height;
            }
            double area0 = (double)rects[0].Width * rects[0].Height;
            if (rects.Length > 1 && area0 > 0) weights[0] = -others / area0;
        }

        private static Rectangle Scale(Rectangle r, double scale)
        {
            return new Rectangle((int)Math.Round(r.X * scale), (int)Math.Round(r.Y * scale), (int)Math.Round(r.Width * scale), (int)Math.Round(r.Height * scale));
        }

        private static double Sum(long[] table, int width, int x, int y, int w, int h)
        {
            int stride = width + 1;
            return table[(y + h) * stride + x + w] - table[y * stride + x + w] - table[(y + h) * stride + x] + table[y * stride + x];
        }

        private static double Sum(double[] table, int width, int x, int y, int w, int h)
        {
            int stride = width + 1;
            return table[(y + h) * stride + x + w] - table[y * stride + x + w] - table[(y + h) * stride + x] + table[y * stride + x];
        }

        /// <summary>Joins hits whose sides lie within a fifth of their size, keeps the groups with more
        /// than minNeighbors hits as their mean rectangle, and drops a group inside a larger one.</summary>
        private static Rectangle[] Group(List<Rectangle> hits, int minNeighbors)
        {
            if (minNeighbors <= 0) return hits.ToArray();
            int[] label = new int[hits.Count];
            for (int i = 0; i < hits.Count; i++) label[i] = i;
            for (int i = 0; i < hits.Count; i++)
                for (int j = i + 1; j < hits.Count; j++)
                    if (Similar(hits[i], hits[j])) Join(label, i, j);

            Dictionary<int, List<Rectangle>> groups = new Dictionary<int, List<Rectangle>>();
            for (int i = 0; i < hits.Count; i++)
            {
                int root = Root(label, i);
                if (!groups.ContainsKey(root)) groups[root] = new List<Rectangle>();
                groups[root].Add(hits[i]);
            }
            List<Rectangle> kept = new List<Rectangle>();
            foreach (List<Rectangle> g in groups.Values)
            {
                if (g.Count <= minNeighbors) continue;
                double x = 0, y = 0, w = 0, h = 0;
                foreach (Rectangle r in g) { x += r.X; y += r.Y; w += r.Width; h += r.Height; }
                kept.Add(new Rectangle((int)Math.Round(x / g.Count), (int)Math.Round(y / g.Count), (int)Math.Round(w / g.Count), (int)Math.Round(h / g.Count)));
            }
            return kept.FindAll(r => !kept.Exists(o => o != r && o.Width > r.Width && o.Contains(r))).ToArray();
        }

        private static bool Similar(Rectangle a, Rectangle b)
        {
            double delta = 0.2 * (Math.Min(a.Width, b.Width) + Math.Min(a.Height, b.Height)) * 0.5;
            return Math.Abs(a.X - b.X) <= delta && Math.Abs(a.Y - b.Y) <= delta && Math.Abs(a.Right - b.Right) <= delta && Math.Abs(a.Bottom - b.Bottom) <= delta;
        }

        private static int Root(int[] label, int i)
        {
            while (label[i] != i) i = label[i] = label[label[i]];
            return i;
        }

        private static void Join(int[] label, int i, int j)
        {
            label[Root(label, i)] = Root(label, j);
        }
    }
}
