/*
 * Loads a text file whole into a string, then walks it with one cursor, so that each GetToken call
 * skips blanks and // comments and returns the next quoted string, integer or bare word. The last
 * result, the token text and the parsed number stay in fields. GetNumber therefore reads back the
 * current token, while GetAsString and GetAsNumber first advance and then check. SetBuffer must
 * succeed before any read.
 */
using System;
using System.Globalization;
using System.IO;

namespace ReadToken
{
	/// <summary>
	/// Reads a whole text file into memory and hands it out token by token: numbers, bare words
	/// and quoted strings. Blanks and // comments are skipped.
	/// </summary>
	public class MemScript
	{
		private string m_Buffer;
		private int m_Position;
		/// <summary>
		/// Last result; GetNumber and the error texts test it, and SetBuffer resets it to
		/// TOKEN_END.
		/// </summary>
		private TokenResult m_Result;
		private string m_Token;
		private int m_Number;

		public bool SetBuffer(string path)
		{
			try
			{
				this.m_Buffer = File.ReadAllText(path);
			}
			catch (Exception)
			{
				// Any read failure, such as a missing file, gives false instead of throwing.
				return false;
			}

			this.m_Position = 0;
			this.m_Result = TokenResult.TOKEN_END;
			return true;
		}

		public TokenResult GetToken()
		{
			// Cleared first, so end of text and an unclosed quote leave no token text, which
			// GetAsString tests.
			this.m_Token = null;

			while (this.m_Position < this.m_Buffer.Length)
			{
				if (char.IsWhiteSpace(this.m_Buffer[this.m_Position]))
				{
					this.m_Position++;
				}
				else if (this.IsComment())
				{
					int end = this.m_Buffer.IndexOf('\n', this.m_Position);
					// Stops on the newline itself, which the whitespace branch then skips; a
					// comment on the last line runs to the end of the text.
					this.m_Position = (end < 0) ? this.m_Buffer.Length : end;
				}
				else
				{
					break;
				}
			}

			if (this.m_Position >= this.m_Buffer.Length)
			{
				return this.m_Result = TokenResult.TOKEN_END;
			}

			if (this.m_Buffer[this.m_Position] == '"')
			{
				// No escapes: the string runs to the next quote, so "Short Sword" gives Short
				// Sword with its space, and "" gives an empty token rather than none.
				int end = this.m_Buffer.IndexOf('"', this.m_Position + 1);

				if (end < 0)
				{
					// An unclosed quote consumes the rest of the text, so the next call returns
					// TOKEN_END.
					this.m_Position = this.m_Buffer.Length;
					return this.m_Result = TokenResult.TOKEN_ERROR;
				}

				this.m_Token = this.m_Buffer.Substring(this.m_Position + 1, end - this.m_Position - 1);
				this.m_Position = end + 1;
				return this.m_Result = TokenResult.TOKEN_STRING;
			}

			int start = this.m_Position;

			// A bare word also ends at a quote or at //, so end// comment yields end.
			while (this.m_Position < this.m_Buffer.Length && !char.IsWhiteSpace(this.m_Buffer[this.m_Position]) && this.m_Buffer[this.m_Position] != '"' && !this.IsComment())
			{
				this.m_Position++;
			}

			this.m_Token = this.m_Buffer.Substring(start, this.m_Position - start);

			// Only a plain integer with an optional sign counts as a number: -3 and +3 do, while
			// 1.5 or a value beyond int range stays a string; a quoted "12" is never parsed.
			this.m_Result = int.TryParse(this.m_Token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out this.m_Number) ? TokenResult.TOKEN_NUMBER : TokenResult.TOKEN_STRING;
			return this.m_Result;
		}

		/// <summary>
		/// The current token as a number; does not read further.
		/// </summary>
		public int GetNumber()
		{
			if (this.m_Result != TokenResult.TOKEN_NUMBER)
			{
				// m_Position is already past the token, so the reported position is where the
				// token ends.
				throw new FormatException(string.Format("Expected a number but found {0} at position {1}", this.Describe(), this.m_Position));
			}

			return this.m_Number;
		}

		public string GetAsString()
		{
			// Advances first; a number token's text is returned too, so 12 gives "12".
			this.GetToken();

			if (this.m_Token == null)
			{
				throw new FormatException(string.Format("Expected a token but found {0} at position {1}", this.Describe(), this.m_Position));
			}

			return this.m_Token;
		}

		public int GetAsNumber()
		{
			this.GetToken();
			return this.GetNumber();
		}

		private bool IsComment()
		{
			return string.CompareOrdinal(this.m_Buffer, this.m_Position, "//", 0, 2) == 0;
		}

		private string Describe()
		{
			return (this.m_Token == null) ? this.m_Result.ToString() : "'" + this.m_Token + "'";
		}
	}
}
