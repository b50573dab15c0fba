// Stand-in for the noise helper (Util.Noise) that PerlinShake calls: smooth 3D gradient noise.
using System;
using System.Linq;

namespace Util {

	public static class Noise {
		// A fixed shuffle of 0..255, twice over, hashes the lattice corners.
		static readonly int[] hash = Shuffle();

		static int[] Shuffle() {
			System.Random random = new System.Random(7);
			int[] p = Enumerable.Range(0, 256).OrderBy(i => random.Next()).ToArray();
			return p.Concat(p).ToArray();
		}

		/// <summary>Gradient noise in 0..1: each lattice corner has a pseudo-random gradient, and the
		/// corners' contributions are blended with a smooth fade.</summary>
		public static float GetNoise(double x, double y, double z) {
			int xi = (int)Math.Floor(x) & 255, yi = (int)Math.Floor(y) & 255, zi = (int)Math.Floor(z) & 255;
			x -= Math.Floor(x); y -= Math.Floor(y); z -= Math.Floor(z);
			double sum = 0;
			for (int corner = 0; corner < 8; corner++) {
				int cx = corner & 1, cy = corner >> 1 & 1, cz = corner >> 2 & 1;
				int h = hash[hash[hash[xi + cx] + yi + cy] + zi + cz];
				double dx = x - cx, dy = y - cy, dz = z - cz;
				double weight = Blend(cx == 1 ? x : 1 - x) * Blend(cy == 1 ? y : 1 - y) * Blend(cz == 1 ? z : 1 - z);
				sum += weight * Gradient(h, dx, dy, dz);
			}
			return (float)Math.Max(0, Math.Min(1, (sum + 1) / 2));
		}

		static double Blend(double t) { return t * t * t * (t * (t * 6 - 15) + 10); }

		// One of the twelve directions to the edges of a cube.
		static double Gradient(int h, double x, double y, double z) {
			switch (h % 12) {
			case 0: return x + y; case 1: return -x + y; case 2: return x - y; case 3: return -x - y;
			case 4: return x + z; case 5: return -x + z; case 6: return x - z; case 7: return -x - z;
			case 8: return y + z; case 9: return -y + z; case 10: return y - z; default: return -y - z;
			}
		}
	}
}
