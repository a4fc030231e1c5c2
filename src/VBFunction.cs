/*
 * Static helpers that mimic classic Basic string routines, split Windows-style paths on
 * backslashes and dots, and load text files line by line into typed arrays. The typed readers all
 * go through ReadLinesToStringArray, which opens the file twice: once to count lines, then to fill
 * an array of that size. Every returned array is 1-based, with slot 0 left null or zero and line k
 * at index k. Several helpers call Strings.Left and Strings.Mid, which count from 1, so the index
 * arithmetic adds offsets.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text;
using System.IO;

namespace ReadsStat
{
	internal sealed class VBFunction
	{
		public static string VBstring(char c, int n)
		{
			byte AscCode;
			int I;

			byte[] rA = new byte[n];
			// The cast keeps only the low byte of the character code, and ASCII decoding turns any
			// byte above 127 into '?'.
			AscCode = (byte)Strings.Asc(c);
			for (I = 0; I <= n - 1; I++)
			{
				rA[I] = AscCode;
			}
			return Encoding.ASCII.GetString(rA);
		}

		public static string VBLeft(string s, int n)
		{
			return Strings.Left(s, n);
		}

		public static string VBRight(string s, int n)
		{
			int Len = s.Length;
			// Mid counts from 1, so for "abcdef" with n = 2 the start is 6 - 2 + 1 = 5, giving
			// "ef". Math.Max makes an n longer than the string return the whole string.
			return Strings.Mid(s, Math.Max(Len - n + 1, 1));
		}

		public static void swap(ref int a, ref int b)
		{
			int T = a;
			a = b;
			b = T;
		}

		public static void swap(ref double a, ref double b)
		{
			double T = a;
			a = b;
			b = T;
		}

		public static byte[] ReverseByteArray(ref byte[] a)
		{
			byte[] y;
			int I;
			int Ubound = a.GetUpperBound(0);
			y = new byte[Ubound + 1];
			for (I = 0; I <= Ubound; I++)
			{
				y[Ubound - I] = a[I];
			}
			return y;
		}

		public static int FindFirstNonCharDigit(string s)
		{
			int i;
			int L = s.Length;

			for (i = 0; i <= L - 1; i++)
			{
				if (!char.IsLetterOrDigit(s[i]))
				{
					break;
				}
			}

			// i reaches the length only when no break happened, so -1 means every character is a
			// letter or digit, including when the string is empty.
			if (i == s.Length)
			{
				return -1;
			}
			else
			{
				return i;
			}
		}

		public static string GetFileExtension(string fn)
		{
			int n;

			n = fn.LastIndexOf(".");
			if (n >= 0)
			{
				// n is 0-based and Mid is 1-based, so n + 2 starts just past the dot: in "a.txt",
				// n is 1 and Mid from 3 gives "txt".
				return Strings.Mid(fn, n + 2);
			}
			else
			{
				return "";
			}
		}

		public static string GetFileNameWithoutPath(string fn)
		{
			int n;

			n = fn.LastIndexOf("\\");
			if (n >= 0)
			{
				return Strings.Mid(fn, n + 2);
			}
			else
			{
				return fn;
			}
		}

		public static string GetFileNameWithoutPathExt(string fn)
		{
			string rfn = fn;
			int n;

			rfn = GetFileNameWithoutPath(fn);
			n = rfn.LastIndexOf(".");

			if (n >= 0)
			{
				// The n characters before the dot at 0-based index n are exactly the name without
				// its extension.
				return VBLeft(rfn, n);
			}
			else
			{
				return rfn;
			}
		}

		public static string GetFilePath(string fn)
		{
			int n;

			n = fn.LastIndexOf("\\");
			if (n >= 0)
			{
				return VBLeft(fn, n);
			}
			else
			{
				return "";
			}
		}

		public static string GetFileNameWithPathWOExt(string fn)
		{
			// A name with no backslash gives an empty path, so the result then begins with a
			// backslash.
			return (GetFilePath(fn) + "\\" + GetFileNameWithoutPathExt(fn));
		}

		public static string[] ReadLinesToStringArray(string filename)
		{
			
			FileStream inStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

			StreamReader stin = new StreamReader(inStream);
			int LineNumber = 0;
			// On an empty file the first ReadLine returns null, so the count stays 0.
			do
			{
				// ReadLine() should be a string variable
				string newline = stin.ReadLine();
				if (newline != null)
				{
					LineNumber += 1;
				}
			}
			while (stin.EndOfStream == false);
			stin.Close();
			inStream.Close();

			// Index 0 is unused, so one extra slot keeps lines at 1 through LineNumber.
			string[] line = new string[LineNumber + 1];
			inStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			stin = new StreamReader(inStream);

			for (int i = 1; i <= LineNumber; i++)
			{
				line[i] = stin.ReadLine();
			}
			stin.Close();
			inStream.Close();
			return line;
		}

		public static int[] ReadLinesToIntegerArray(string filename)
		{
			int i;
			string[] line = ReadLinesToStringArray(filename);
			int UBound = line.GetUpperBound(0);
			int[] intline = new int[UBound + 1];

			for (i = 1; i <= UBound; i++)
			{
				// Slot 0 stays 0, and a line that is not a valid integer throws.
				intline[i] = Conversions.ToInteger(line[i]);
			}

			return intline;
		}

		public static long[] ReadLinesToLongArray(string filename)
		{
			int i;
			string[] line = ReadLinesToStringArray(filename);
			int UBound = line.GetUpperBound(0);
			long[] longline = new long[UBound + 1];

			for (i = 1; i <= UBound; i++)
			{
				longline[i] = Conversions.ToLong(line[i]);
			}

			return longline;
		}

		public static float[] ReadLinesToSingleArray(string filename)
		{
			int i;
			string[] line = ReadLinesToStringArray(filename);
			int UBound = line.GetUpperBound(0);
			float[] singleline = new float[UBound + 1];

			for (i = 1; i <= UBound; i++)
			{
				singleline[i] = Conversions.ToSingle(line[i]);
			}

			return singleline;
		}

		public static double[] ReadLinesToDoubleArray(string filename)
		{
			int i;
			string[] line = ReadLinesToStringArray(filename);
			int UBound = line.GetUpperBound(0);
			double[] doubleline = new double[UBound + 1];

			for (i = 1; i <= UBound; i++)
			{
				doubleline[i] = Conversions.ToDouble(line[i]);
			}

			return doubleline;
		}

    }
	
}
