/*
 * Prints the first argument's file extension, then each number read from that file's lines.
 */
using System;

namespace ReadsStat
{
	internal static class Program
	{
		public static void Main(string[] args)
		{
			double[] values = VBFunction.ReadLinesToDoubleArray(args[0]);
			Console.WriteLine("extension: " + VBFunction.GetFileExtension(args[0]));
			// Starts at 1 because slot 0 holds no line.
			for (int i = 1; i <= values.GetUpperBound(0); i++)
			{
				Console.WriteLine(values[i]);
			}
		}
	}
}
