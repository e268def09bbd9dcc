using System;
using System.IO;
using System.Reflection;
using Xunit;

// Main writes to the process-wide console, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
	// Starts a program's Main as its user does, with an empty input for its final wait for Enter.
	static string Run(string assembly, params string[] args)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(""));
		Assembly.Load(assembly).EntryPoint.Invoke(null, new object[] { args });
		return output.ToString();
	}

	[Fact]
	public void RsaBruteForcePrintsAllPairs()
	{
		string output = Run("RSA_Angriff");
		Assert.Contains("7 * 4938748160604959 = 34571237124234713", output);
		Assert.Contains("65788777 * 525488369 = 34571237124234713", output);
		Assert.Contains("75069767 * 460521439 = 34571237124234713", output);
		Assert.Contains("Dauer:", output);
	}

	[Fact]
	public void RsaRecursiveSearchWithLowerCaseArgument()
	{
		string output = Run("RSA_Angriff", "-r");
		Assert.Contains("Rekursiver Ansatz", output);
		Assert.Contains("65788777 * 525488369 = 34571237124234713", output);
		Assert.Contains("75069767 * 460521439 = 34571237124234713", output);
		Assert.Contains("Dauer:", output);
	}

	[Fact]
	public void LoopTimerPrintsTimingsAndResults()
	{
		string output = Run("Loops_CSharp");
		Assert.Matches(@"(?m)^Empty Loops in C#: \d+\r?$", output);
		Assert.Matches(@"(?m)^Calc Loops in C#: \d+\r?$", output);
		Assert.Matches(@"(?m)^Real Calc Loops in C#: \d+\r?$", output);
		Assert.Contains("CalcLoop() returned 1000000000", output);
		Assert.Contains("RealCalcLoop() returned 1500000000", output);
	}
}
