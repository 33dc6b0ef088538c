using System;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// The base for the artifacts held in a hierarchy (requirements and test cases)
	/// </summary>
	/// <remarks>
	/// An item's place in the hierarchy is its indent level: one three-letter segment per level, so "AAA"
	/// is the first top-level item, "AAB" the next one and "AAAAAB" the second child of "AAA". A segment
	/// counts from "AAA" to "ZZZ" in base 26.
	/// </remarks>
	public class HierarchicalList : DataAccess
	{
		/// <summary>The number of letters in each level of an indent level</summary>
		private const int SegmentLength = 3;

		/// <summary>
		/// Gives the indent level of the next item at the same level ("AAAAAB" gives "AAAAAC", "AAZ" gives "ABA")
		/// </summary>
		/// <param name="indentLevel">The indent level</param>
		/// <returns>The next indent level</returns>
		public static string IncrementIndentLevel(string indentLevel)
		{
			return MoveIndentLevel(indentLevel, 1);
		}

		/// <summary>
		/// Gives the indent level of the previous item at the same level ("AAC" gives "AAB", "ABA" gives "AAZ")
		/// </summary>
		/// <param name="indentLevel">The indent level</param>
		/// <returns>The previous indent level</returns>
		public static string DecrementIndentLevel(string indentLevel)
		{
			return MoveIndentLevel(indentLevel, -1);
		}

		/// <summary>
		/// Moves an indent level from under one base to under another, keeping its place below the base
		/// ("AABAAC" with old base "AAB" and new base "AAEAAA" gives "AAEAAAAAC")
		/// </summary>
		/// <param name="indentLevel">The indent level, which starts with oldBase</param>
		/// <param name="oldBase">The indent level it is under now</param>
		/// <param name="newBase">The indent level it is to be under</param>
		/// <returns>The new indent level</returns>
		public static string ReplaceIndentLevelBase(string indentLevel, string oldBase, string newBase)
		{
			return newBase + indentLevel.Substring(oldBase.Length);
		}

		/// <summary>
		/// Adds a number of places to the last segment of an indent level
		/// </summary>
		/// <param name="indentLevel">The indent level</param>
		/// <param name="places">The number of places to move (negative to move back)</param>
		/// <returns>The moved indent level</returns>
		private static string MoveIndentLevel(string indentLevel, int places)
		{
			string parentIndentLevel = indentLevel.Substring(0, indentLevel.Length - SegmentLength);
			string segment = indentLevel.Substring(indentLevel.Length - SegmentLength);

			//Read the segment as a base-26 number, move it, then write it back as letters
			int position = 0;
			for (int i = 0; i < SegmentLength; i++)
			{
				position = (position * 26) + (segment[i] - 'A');
			}
			position += places;
			char[] letters = new char[SegmentLength];
			for (int i = SegmentLength - 1; i >= 0; i--)
			{
				letters[i] = (char)('A' + (position % 26));
				position = position / 26;
			}
			return parentIndentLevel + new string(letters);
		}
	}
}
