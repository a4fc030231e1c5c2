/*
 * Tests VBFunction's string, swap, array-reversal, file-name and line-reading helpers with xUnit
 * facts. The line readers leave index 0 at its default (null or 0), so file line n lands at index
 * n. A line that won't parse to a number raises InvalidCastException. The file-name cases use a
 * Windows-style path with two extensions, and only the last one counts as the extension.
 */
using System;
using System.IO;
using Xunit;

namespace ReadsStat
{
	public class VBFunctionTests
	{
		const string Fn = "C:\\data\\run1\\reads.fq.gz";

		/// <summary>
		/// Writes the text to a new randomly named temp file, so each test reads its own input.
		/// </summary>
		static string WriteTemp(string text)
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void VBstringRepeatsChar()
		{
			Assert.Equal("=====", VBFunction.VBstring('=', 5));
			Assert.Equal("", VBFunction.VBstring('=', 0));
		}

		[Fact]
		public void LeftAndRight()
		{
			Assert.Equal("reads", VBFunction.VBLeft("reads.fastq", 5));
			Assert.Equal("fastq", VBFunction.VBRight("reads.fastq", 5));
			// A count beyond the length returns the whole string instead of throwing.
			Assert.Equal("reads", VBFunction.VBRight("reads", 9));
		}

		[Fact]
		public void SwapIntsAndDoubles()
		{
			int a = 1, b = 2;
			double x = 1.5, y = -2.5;
			VBFunction.swap(ref a, ref b);
			VBFunction.swap(ref x, ref y);
			Assert.Equal((2, 1), (a, b));
			Assert.Equal((-2.5, 1.5), (x, y));
		}

		[Fact]
		public void ReverseByteArrayLeavesSource()
		{
			byte[] src = { 1, 2, 3 };
			Assert.Equal(new byte[] { 3, 2, 1 }, VBFunction.ReverseByteArray(ref src));
			// The source array must stay unchanged even though it is passed by ref.
			Assert.Equal(new byte[] { 1, 2, 3 }, src);
		}

		[Fact]
		public void FindFirstNonCharDigit()
		{
			// The '_' at index 3 is the first char that is neither a letter nor a digit; "abc1"
			// has none, so the result is -1.
			Assert.Equal(3, VBFunction.FindFirstNonCharDigit("abc_d"));
			Assert.Equal(-1, VBFunction.FindFirstNonCharDigit("abc1"));
		}

		[Fact]
		public void FileNameParts()
		{
			Assert.Equal("gz", VBFunction.GetFileExtension(Fn));
			Assert.Equal("reads.fq.gz", VBFunction.GetFileNameWithoutPath(Fn));
			Assert.Equal("reads.fq", VBFunction.GetFileNameWithoutPathExt(Fn));
			Assert.Equal("C:\\data\\run1", VBFunction.GetFilePath(Fn));
			Assert.Equal("C:\\data\\run1\\reads.fq", VBFunction.GetFileNameWithPathWOExt(Fn));
			Assert.Equal("", VBFunction.GetFileExtension("reads"));
			Assert.Equal("reads", VBFunction.GetFileNameWithoutPath("reads"));
			Assert.Equal("reads", VBFunction.GetFileNameWithoutPathExt("reads"));
			// A bare name has no extension or folder, so both come back empty.
			Assert.Equal("", VBFunction.GetFilePath("reads"));
		}

		[Fact]
		public void ReadLinesToArrays()
		{
			string path = WriteTemp("1\n-2\n30\n");
			Assert.Equal(new string[] { null, "1", "-2", "30" }, VBFunction.ReadLinesToStringArray(path));
			Assert.Equal(new int[] { 0, 1, -2, 30 }, VBFunction.ReadLinesToIntegerArray(path));
			Assert.Equal(new long[] { 0, 1, -2, 30 }, VBFunction.ReadLinesToLongArray(path));
			Assert.Equal(new float[] { 0, 1, -2, 30 }, VBFunction.ReadLinesToSingleArray(path));
			Assert.Equal(new double[] { 0, 1, -2, 30 }, VBFunction.ReadLinesToDoubleArray(path));
			Assert.Throws<InvalidCastException>(() => VBFunction.ReadLinesToDoubleArray(WriteTemp("1\nx\n")));
		}
	}
}
