/*
 * Times three billion-iteration nested loops with the Windows multimedia millisecond clock and
 * prints each elapsed time; Main runs them in order, prints the two totals, then waits for Enter.
 */
using System;
using System.Runtime.InteropServices;

namespace Loops_CSharp
{
	class LoopTimer
	{
		/// <summary>
		/// timeGetTime returns system time in milliseconds, so each difference below is elapsed ms.
		/// </summary>
		[DllImport("winmm.dll")]
		private static extern Int32 timeGetTime();

		static void EmptyLoop()
		{
			Int32 start = timeGetTime();
			for(int i = 1; i <= 1000; i++)
				for (int j = 1; j <= 1000; j++)
					for(int k = 1; k <= 1000; k++);
			
			Console.WriteLine("Empty Loops in C#: {0}", timeGetTime() - start);
		}

		static int CalcLoop()
		{
			Int32 start = timeGetTime();
			int temp = 0;
			for(int i = 1; i <= 1000; i++)
				for (int j = 1; j <= 1000; j++)
					for(int k = 1; k <= 1000; k++)
						++temp;

			Console.WriteLine("Calc Loops in C#: {0}", timeGetTime() - start);
			// 1000 × 1000 × 1000 increments gives 1,000,000,000, which fits in int.
			return temp;
		}

		static int RealCalcLoop()
		{
			Int32 start = timeGetTime();
			int temp = 0;
			for(int i = 1; i <= 1000; i++)
				for (int j = 1; j <= 1000; j++)
					for(int k = 1; k <= 1000; k++)
						temp += (i + j + k) % 4; // some bogus calculation

			Console.WriteLine("Real Calc Loops in C#: {0}", timeGetTime() - start);
			// Each residue 0–3 occurs 250,000,000 times, so temp ends at 1,500,000,000, below
			// int's maximum.
			return temp;
		}

		[STAThread]
		static void Main(string[] args)
		{
			EmptyLoop();
			Console.WriteLine("CalcLoop() returned {0}", CalcLoop());
			Console.WriteLine("RealCalcLoop() returned {0}", RealCalcLoop());
			Console.ReadLine();
		}
	}
}
