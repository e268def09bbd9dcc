using System;

namespace RSA_Angriff
{
	/// <summary>
	/// Zusammenfassung für RSA-Angriff.
	/// </summary>
	internal class RSA_Angriff
	{
        private const long BigNumber = 34571237124234713;

		// Globale Verwaltungsvariable für die Rekursion. 
		// Um die Wurzel nicht wiederholt berechnen zu müssen, wird die
		// obere Schranke für die zu testenden Zahlen als globale Variable belassen.
		private static long UBound;
        private static long z;
        
        [STAThread]
		static void Main(string[] args)
		{
			DateTime start = DateTime.Now;
			Console.WriteLine("C#: Zerlege {0}", BigNumber);

			if ((args.Length > 0) && (args[0].ToUpper() == "-R"))
			{
				Console.WriteLine("Rekursiver Ansatz (Aufruf ohne -R = Brute Force)");
				DoPrim2(BigNumber);
			}
			else
			{
				Console.WriteLine("Brute Force (Aufruf mit -R = rekursives Verfahren)");
				DoPrimBruteForce(BigNumber);
			}

			DateTime stop = DateTime.Now;
			Console.WriteLine("Dauer:     {0}", stop - start);

			Console.Write("Enter drücken");
			Console.Read();
		}

		// Brute Force - https://de.wikipedia.org/wiki/Brute-Force-Methode
		public static void DoPrimBruteForce(long NumberToCrunch)
		{
			// Only odd divisors are tried, since the number is odd.
			for (long i = 3; i < Math.Sqrt(NumberToCrunch); i += 2)
			{
                if (NumberToCrunch % i == 0)
				{
                    long j = NumberToCrunch / i;
                    Console.WriteLine("{0} * {1} = {2}", i, j, NumberToCrunch);
				}
			}	
		}

		/// <summary>
		/// DoPrim2 stellt den Code-Rahmen für den rekursiven Brute-Force-Angriff.
		/// </summary>
		private static void DoPrim2(long NumberToCrunch)
		{
			z = NumberToCrunch;
			UBound = (long)(Math.Sqrt(z));

			// Both factors start at 1 because the number is odd, so bit 0 of each factor must be
			// set.
			Prim(3, 2, 1, 1, 1);
		}

		/// <summary>
		/// Die Funktion Prim führt den eigentlichen rekursiven Brute-Force-Angriff durch.
		/// </summary>
		private static void Prim(int n, int m, long i, long j, long res)
		{
			long tmp = i * j;

			if ((i < UBound) && (tmp < z) && (m > 0))
			{
				// The low bits of a product depend only on the low bits of its factors, so a
				// branch survives only if its product matches z under mask n. For example, n = 3
				// compares the last two bits.
				long zMasked = z & n;
				// The next bit o is 2m and the new mask is o | n. For example, m = 2 and n = 3
				// give o = 4 and a mask of 7. The m > 0 check ends the descent once the int shift
				// leaves the positive range.
				int o = m << 1;
				int newMask = o | n;

				if ((res & n) == zMasked) { Prim(newMask, o, i, j, res); }

				// Each candidate either keeps bit m as 0 or sets it in i, in j, or in both.
				long ii = i | m;
				long jj = j | m;
				if (((res = ii * j) & n) == zMasked) { Prim(newMask, o, ii, j, res); }
				if (((res = i * jj) & n) == zMasked) { Prim(newMask, o, i, jj, res); }
				if (((res = ii * jj) & n) == zMasked) { Prim(newMask, o, ii, jj, res); }
			}
			else if ((i < UBound) && (tmp == z))
			{
				Console.WriteLine("{0} * {1} = {2}", i, j, z);
			}
		}
	}
}
