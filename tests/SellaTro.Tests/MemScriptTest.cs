/*
 * Checks MemScript's token rules and failure behaviour on small texts written to temp files.
 */
using System;
using System.IO;
using ReadToken;
using Xunit;

namespace SellaTro.Tests
{
	public class MemScriptTest
	{
		private static MemScript Open(string text)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, text);
			MemScript s = new MemScript();
			Assert.True(s.SetBuffer(path));
			// Deleting right away works because SetBuffer keeps the whole text in memory.
			File.Delete(path);
			return s;
		}

		[Fact]
		public void TokenRules()
		{
			MemScript s = Open("// 99 skipped\n12\t\"Short Sword\" end// 98 skipped\n-3");

			Assert.Equal(TokenResult.TOKEN_NUMBER, s.GetToken());
			Assert.Equal(12, s.GetNumber());
			// Called a second time because GetNumber must not advance.
			Assert.Equal(12, s.GetNumber());
			Assert.Equal("Short Sword", s.GetAsString());
			Assert.Equal("end", s.GetAsString());
			Assert.Equal(-3, s.GetAsNumber());
			Assert.Equal(TokenResult.TOKEN_END, s.GetToken());
		}

		[Fact]
		public void BadInputThrowsInsteadOfGivingAValue()
		{
			Assert.False(new MemScript().SetBuffer("no such file.txt"));

			MemScript s = Open("1 end \"open");
			Assert.Equal(1, s.GetAsNumber());
			// The next token is end, a string, so reading a number throws.
			Assert.Throws<FormatException>(() => s.GetAsNumber());
			// The unclosed quote gives TOKEN_ERROR with no text, and the next call gives
			// TOKEN_END; both throw.
			Assert.Throws<FormatException>(() => s.GetAsString());
			Assert.Throws<FormatException>(() => s.GetAsString());
		}
	}
}
