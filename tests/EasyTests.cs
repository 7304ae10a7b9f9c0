/*
 * Runs the program's entry point in-process with scripted console input, then checks its output
 * for a correct answer, a wrong answer and an empty input stream.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace BinaryAnalysisEasy.Tests
{
	public class EasyTests
	{
		static string Run(string input)
		{
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				Console.SetIn(new StringReader(input));
				Console.SetOut(output);
				// Passes an empty argument array, so the entry point must accept string[].
				Assembly.Load("BinaryAnalysisEasy").EntryPoint.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				// Restored in finally so later tests get the real console even if the program
				// throws.
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
			}
			return output.ToString();
		}

		[Fact]
		public void OnlyTheRightAnswerIsCorrect()
		{
			// The spaces and newline around the answer must still count as correct.
			string right = Run("  peanutbuttercrunch \n");
			Assert.StartsWith("What is Crunchbeard's favorite breakfast cereal?", right);
			Assert.Contains("That's CORRECT!", right);

			string wrong = Run("countchocula\n");
			Assert.Contains("not his FAVORITE cereal", wrong);
			Assert.DoesNotContain("CORRECT", wrong);

			// An empty stream must produce the same rejection message as a wrong answer.
			string closed = Run("");
			Assert.Contains("not his FAVORITE cereal", closed);
		}
	}
}
